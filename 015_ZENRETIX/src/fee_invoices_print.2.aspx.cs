/*
 * Produces organization fee statements for contacts linked to students through reference rows of
 * record type 9: it reads the filter controls, queries contacts, students and balances for the
 * current year's tables, and narrows the rows in memory. It then collapses them to one row per
 * contact. When emailing is on, it first sends an HTML statement to each valid address of each
 * contact and records success or failure per address slot. It then builds a PDF: an email summary
 * page, followed by paper statements only for contacts that received no email. Last, it logs the
 * email run and streams the PDF to the browser. The email pass must run before the PDF pass,
 * because the PDF pass reads the EmailSent flags the email pass writes.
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
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using BririVio.Constructors;
using BririVio.ViewModels;
using BririVio.ViewModels.Constructors;
using BririVio.Page_Level.Constructors.Licensing;
using BririVio.Page_Level.Constructors.DatabaseAccess;
using BririVio.Handlers;
using BririVio.Warning;
using GalmeNia;
using PrireTia;
using TelmeLio;
using BririVio.Authentication;
using System.Net.Mail;
using System.Net.Mime;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System.IO;
using BririVio.OracleNetBroker;

public partial class fee_invoices_print : System.Web.UI.Page
{
    /// <summary>
    /// Works from two tables built here. statementSelection keeps one row per contact and student
    /// pair and supplies each statement's student list. statementSelectionDistinct keeps one row
    /// per contact and carries the EmailSent and Reason slots across the email, PDF and logging
    /// passes.
    /// </summary>
    protected void DoOrganizationInvoices()
    {
        string studentName;
        string contactName;
        string studentFilter;
        DataTable statementSelection;
        DataTable statementSelectionDistinct;
        // Names that go through GetAYearTablename are year-specific tables or views. Contacts,
        // StuContactRef and static_kindergartengroups are used under fixed names.
        string adminStudentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string studentFeeBalanceView = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string studentFeesTableName = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string contactTable = "Contacts";
        string contactFeeBalanceView = SqlTableDefinitions.GetAYearTablename("ContactFeeBalance_View");
        string contactFeesTableName = SqlTableDefinitions.GetAYearTablename("ContactFees");
        string studentContactTable = "StuContactRef";
        string kindergartenTypeTable = "static_kindergartengroups";
        string studentFeeTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string contactFeeTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        // The session's user object supplies the user name that is written into the email log
        // report. The cast assumes the session entry holds a CurrentUserSettings.
        CurrentUserSettings cu_settings = (CurrentUserSettings)Context.Session["currUserObject"];
        string username = cu_settings.UserName;

        // licNumber must parse as a 16-bit integer, because it is later passed to Convert.ToInt16
        // for the sender display name. It is also left-padded to three digits in the log.
        string licName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string licNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Every control is looked up inside the content placeholder cph and cast directly, so a
        // renamed or retyped control breaks this method at the cast or the property read.
        RadioButtonList rbl_select = (RadioButtonList)cph.FindControl("rbl_select");
        RadioButtonList rbl_sort = (RadioButtonList)cph.FindControl("rbl_sort");
        Label lbl_balance = (Label)cph.FindControl("lbl_balance");
        TextBox txt_balance = (TextBox)cph.FindControl("txt_balance");
        Label lbl_balance_reduced = (Label)cph.FindControl("lbl_balance_reduced");
        TextBox txt_balance_reduced = (TextBox)cph.FindControl("txt_balance_reduced");
        ListBox lbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");
        RadioButtonList rbl_include = (RadioButtonList)cph.FindControl("rbl_include");
        string rbl_Include_Value = rbl_include.SelectedValue;
        RadioButtonList rbl_form_height = (RadioButtonList)cph.FindControl("rbl_form_height");
        string rbl_form_height_value = rbl_form_height.SelectedValue;
        DropDownList ddl_grade_from = (DropDownList)cph.FindControl("ddl_grade_from");
        DropDownList ddl_grade_to = (DropDownList)cph.FindControl("ddl_grade_to");
        string ddl_grade_from_Value = ddl_grade_from.SelectedValue;
        string ddl_grade_to_Value = ddl_grade_to.SelectedValue;
        bool email = ((CheckBox)cph.FindControl("cb_email")).Checked;
        Telerik.Web.UI.RadEditor rad_editor_email_body = (Telerik.Web.UI.RadEditor)cph.FindControl("rad_editor_email_body");
        string emailBody = rad_editor_email_body.Content;
        string replyTo = ((TextBox)cph.FindControl("txt_reply_to")).Text;
        CheckBox cb_inactive_students = (CheckBox)cph.FindControl("cb_inactive_students");
        bool includeInactive = cb_inactive_students.Checked;
        CheckBox cb_suggested_monthly_payment = (CheckBox)cph.FindControl("cb_suggested_monthly_payment");
        DropDownList ddl_building = (DropDownList)cph.FindControl("ddl_building");
        string ddl_building_Value = ddl_building.SelectedValue;
        TextBox txt_fee_notice_message = (TextBox)cph.FindControl("txt_fee_notice_message");
        string txt_fee_notice_message_Text = txt_fee_notice_message.Text;

        // queryBillingEndDate keeps the text exactly as typed, for the log report. billingEndDate
        // is rewritten below into an SQL literal.
        string billingEndDate = ((TextBox)cph.FindControl("txt_billing_end_date")).Text;
        string queryBillingEndDate = billingEndDate;
        // An empty end date stays empty and works as the flag for using the current-balance views.
        // A filled date is reformatted for MySQL, escaped and wrapped in single quotes, so it can
        // be spliced straight into the query and passed on to LoadContactFeeTransactions.
        if (billingEndDate != "")
        {
            billingEndDate = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(billingEndDate)) + "'";
        }

        // Builds the WHERE condition for the grade range. Values containing K are kindergarten
        // groups whose group number is the second character, so "K3" gives "3". Passing numbers
        // through Convert.ToInt32 and back to text means only an integer's text reaches the SQL.
        string sc_filter = "";
        if (ddl_grade_from_Value.Contains("K") && ddl_grade_to_Value.Contains("K"))
        {
            string k_from = Convert.ToInt32(ddl_grade_from_Value.Substring(1, 1)).ToString();
            string k_to = Convert.ToInt32(ddl_grade_to_Value.Substring(1, 1)).ToString();
            // From a nonzero kindergarten group to K0 becomes group 0 or groups from k_from
            // through 6. For example, K2 to K0 yields "(s.KindergartenGroup = 0 OR
            // s.KindergartenGroup BETWEEN 2 AND 6) AND s.Grade = 0". Otherwise the two group
            // numbers bound the range directly.
            if (k_from != "0" && k_to == "0")
            {   //kindergartengroups
                sc_filter = "(s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k_from + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                sc_filter = "s.KindergartenGroup BETWEEN " + k_from + " AND " + k_to + " AND s.Grade = 0 ";
            }
        }
        else if (ddl_grade_from_Value.Contains("K") && !ddl_grade_to_Value.Contains("K"))
        {
            string k_from = Convert.ToInt32(ddl_grade_from_Value.Substring(1, 1)).ToString();
            string grade_to = Convert.ToInt32(ddl_grade_to_Value).ToString();
            if (k_from != "0")
            {   //kindergartengroups
                sc_filter = "(((s.KindergartenGroup BETWEEN " + k_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
            else
            {
                sc_filter = "((s.KindergartenGroup = " + k_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
        }
        else
        {
            // This branch expects both selections to be plain numbers. Convert.ToInt32 throws
            // FormatException on any other text.
            string grade_from = Convert.ToInt32(ddl_grade_from_Value).ToString();
            string grade_to = Convert.ToInt32(ddl_grade_to_Value).ToString();
            sc_filter = "s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
        }

        #region Build Query

        // Returns one row per contact and student pair for reference rows with RecordType 9.
        // GradeName shows the kindergarten description when Grade is 0, and the grade number
        // otherwise. Balances and suggested payments default to 0.00 through IFNULL. The EmailSent
        // columns start at 0 and the Reason columns at 40 spaces; the email pass overwrites these
        // slots, and the PDF and log passes read them.
        string sc = "SELECT scr.FamRefNum " +
                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName " +
                ", c.Address " +
                ", c.Address2 " +
                ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ " +
                ", c.Email AS Email1 " +
                ", c.Email2 " +
                ", c.Email3 " +
                ", c.Email4 " +
                ", c.Email5 " +
                ", c.Email6 " +
                ", c.Email7 " +
                ", c.Email8 " +
                ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance " +
                ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription " +
                "ELSE s.Grade END) AS CHAR) AS GradeName " +
                ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue " +
                "ELSE s.Grade END) AS GradeValue " +
                ", s.DbBuildingNumber " +
                ", s.IsMember " +
                ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
                ", CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment " +
                ", 0 AS EmailSent1 " +
                ", 0 AS EmailSent2 " +
                ", 0 AS EmailSent3 " +
                ", 0 AS EmailSent4 " +
                ", 0 AS EmailSent5 " +
                ", 0 AS EmailSent6 " +
                ", 0 AS EmailSent7 " +
                ", 0 AS EmailSent8 " +
                ", SPACE(40) AS Reason1 " +
                ", SPACE(40) AS Reason2 " +
                ", SPACE(40) AS Reason3 " +
                ", SPACE(40) AS Reason4 " +
                ", SPACE(40) AS Reason5 " +
                ", SPACE(40) AS Reason6 " +
                ", SPACE(40) AS Reason7 " +
                ", SPACE(40) AS Reason8 " +
                ", IFNULL(scr.RecordType, 0) AS RecordType " +
                "FROM " + contactTable + " c " +
                "JOIN " + studentContactTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 9 " +
                "JOIN " + adminStudentTableName + " s ON scr.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + kindergartenTypeTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup ";
        // With no end date, balances come from the ready-made balance views. With a date, each
        // balance is the sum of non-deleted transactions on or before that day, divided by 100.
        // For example, stored amounts of -5000 and 2000 give a balance of -30.
        if (billingEndDate == "")
        {
            sc = sc + "LEFT JOIN " + contactFeeBalanceView + " clb ON clb.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + studentFeeBalanceView + " slb ON slb.StuRefNum = s.StuRefNum ";
        }
        else
        {
            sc = sc + "LEFT JOIN (SELECT FamRefNum, (SUM(Amount) / 100) AS Balance FROM " + contactFeeTransactionsTable + " WHERE DATE(TransactionDate) <= " + billingEndDate + " AND IsBeenDeleted = 0 GROUP BY FamRefNum) clb " +
                "ON c.FamRefNum = clb.FamRefNum " +
                "LEFT JOIN (SELECT StuRefNum, (SUM(Amount) / 100) AS Balance FROM " + studentFeeTransactionsTable + " WHERE DATE(TransactionDate) <= " + billingEndDate + " AND IsBeenDeleted = 0 GROUP BY StuRefNum) slb " +
                "ON s.StuRefNum = slb.StuRefNum ";
        }
        // The fee tables supply the suggested payments. The grade filter goes into WHERE, and the
        // rows are ordered by contact full name.
        sc = sc + "LEFT JOIN " + contactFeesTableName + " cf ON cf.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + studentFeesTableName + " sf ON sf.StuRefNum = s.StuRefNum " +
                "WHERE " + sc_filter + " " +
                "ORDER BY ContactFullName;";
        #endregion

        statementSelection = DataAccess.RunSqlQuerywithDataTable(sc);

        // Inactive students are dropped unless the checkbox asks to keep them. Building value
        // "000" skips the building filter entirely.
        if (!includeInactive)
            statementSelection = RemoveInactiveStudents(statementSelection);

        if (ddl_building_Value != "000")
            statementSelection = RemoveStudentsPerBuilding(statementSelection, ddl_building_Value);

        // studentFilter is an SQL fragment handed to LoadContactFeeTransactions for every contact.
        // It stays empty unless the "R" option restricts the run to chosen students.
        studentFilter = "";
        switch (rbl_Include_Value)
        {
            // For "NZ" and "N" the selection is replaced by the table that the named helper
            // returns. Any other include value leaves the rows as they are.
            case "NZ":
                statementSelection = RemoveZeroAccounts(statementSelection);
                break;
            case "N":
                statementSelection = RemoveGreaterThanOrEqualToZeroAccounts(statementSelection);
                break;
            // Joins the values of the chosen students into a comma list, for example "12,40,57"
            // once the trailing comma is removed. The same list filters the in-memory rows through
            // a DataView and becomes the SQL fragment used for transaction lookups.
            case "R":
                string item = "";
                string vals = "";
                if (lbox_student_sub.Items.Count > 0)
                {
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        item = lbox_student_sub.Items[i].Value;
                        vals = vals + item + ",";
                    }
                    vals = vals.Remove((vals.Length - 1), 1);
                }

                DataView dv = new DataView(statementSelection);
                dv.RowFilter = "StudentID IN (" + vals + ") ";
                statementSelection = dv.ToTable();

                studentFilter = "AND s.StudentID IN (" + vals + ") ";
                break;
        }

        // Keeping only contact-level columns collapses the per-student rows into contact rows,
        // each with its own EmailSent and Reason slots. The student-level detail stays in
        // statementSelection for the student lists.
        statementSelectionDistinct = Common_thread_safe.SelectDistinct(statementSelection, "FamRefNum", "ContactFullName", "Address", "Address2", "AddressCSZ", "Email1", "Email2", "Email3", "Email4", "Email5", "Email6", "Email7", "Email8", "ContactBalance", "ContactFeeSuggestedPayment", "EmailSent1", "EmailSent2", "EmailSent3", "EmailSent4", "EmailSent5", "EmailSent6", "EmailSent7", "EmailSent8", "Reason1", "Reason2", "Reason3", "Reason4", "Reason5", "Reason6", "Reason7", "Reason8");

        string licenceName = Lic_Specs.CurrentBuildingSpecs().lic_Name;  //lic_Name
        string licenceAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;  //lic_Address
        string licenceAddressCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " 
            + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " 
            + Lic_Specs.CurrentBuildingSpecs().lic_Zip;  //lic_City;  //lic_State;  //lic_Zip

        // Builds the school-year label from the session year Y as "Y-Y+1". The second part is
        // computed as an integer before being concatenated.
        string schoolYear = Convert.ToInt32(Context.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(Context.Session["schoolSpecsYear"]) + 1);
        // Formats today's date as month/day/year, with no zero padding.
        String today = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        string title = "Organization Fee/Tuition Statement";
        string fileName = "OrganizationStatement.pdf";
        string subject = "Organization Fee/Tuition Statement";
        string emailFrom = "";

        // The email pass must finish before the PDF pass, which uses the EmailSent flags to decide
        // which contacts still need a paper statement.
        if (email)
        {          
            // The sender comes from the first admin settings row. If that address fails
            // validation, the user's reply-to text is used as the From address instead.
            emailFrom = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

            if (!Common_thread_safe.IsValidEmailAddress(emailFrom))
                emailFrom = replyTo;            

            int emailsSentCounter = 0;
            string statementBody = "";

            // Each contact has eight address slots. Only addresses that pass IsValidEmailAddress
            // get a message, so empty or invalid slots keep EmailSent 0 and a blank Reason. Every
            // valid address receives its own separate message.
            for (int i = 0; i < statementSelectionDistinct.Rows.Count; i++)
            {
                string[] emails = new string[8];
                emails[0] = statementSelectionDistinct.Rows[i]["Email1"].ToString();
                emails[1] = statementSelectionDistinct.Rows[i]["Email2"].ToString();
                emails[2] = statementSelectionDistinct.Rows[i]["Email3"].ToString();
                emails[3] = statementSelectionDistinct.Rows[i]["Email4"].ToString();
                emails[4] = statementSelectionDistinct.Rows[i]["Email5"].ToString();
                emails[5] = statementSelectionDistinct.Rows[i]["Email6"].ToString();
                emails[6] = statementSelectionDistinct.Rows[i]["Email7"].ToString();
                emails[7] = statementSelectionDistinct.Rows[i]["Email8"].ToString();

                for (int j = 0; j <= 7; j++)
                {
                    if (Common_thread_safe.IsValidEmailAddress(emails[j]))
                    {                        
                        string indFamRefNum = statementSelectionDistinct.Rows[i]["FamRefNum"].ToString();
                        contactName = statementSelectionDistinct.Rows[i]["ContactFullName"].ToString();
                        string address = statementSelectionDistinct.Rows[i]["Address"].ToString();
                        string address2 = statementSelectionDistinct.Rows[i]["Address2"].ToString();
                        string addressCSZ = statementSelectionDistinct.Rows[i]["AddressCSZ"].ToString();
                        // Contact balances are already in currency units and are formatted like "$
                        // -30.00". The suggested payment is stored in hundredths, so it is divided
                        // by 100 and rounded away from zero; for example, 4999 becomes "$ 49.99".
                        String balance = String.Format("$ {0:f2}", Convert.ToDouble(statementSelectionDistinct.Rows[i]["ContactBalance"]));
                        double suggestedMonthlyPayment = Math.Round(Convert.ToDouble(statementSelectionDistinct.Rows[i]["ContactFeeSuggestedPayment"]) / 100, 2, MidpointRounding.AwayFromZero);
                        String suggestedMonthlyPaymentString = String.Format("$ {0:f2}", suggestedMonthlyPayment);

                        // The HTML statement header has three parts: a title row with the license
                        // name and today's date, the contact's name and address, and a bordered
                        // balance box with the negative-balance note. The whole body is rebuilt
                        // for each address.
                        statementBody = "<head><body>" +
                            "<table width='100%'><tr><td>" + subject + "</td><td>" + licenceName + "</td><td>" + today + "</td></tr><tr><td>&nbsp;</td><td>" + licenceAddress + "</td><td>&nbsp;</td></tr><tr><td>&nbsp;</td><td>" + licenceAddressCityStateZip + "</td><td>&nbsp;</td></tr></table><br />" +

                            "<table width='100%'>" +
                            "<tr><td><table width='100%'>" +
                            "<tr><td>" + contactName + "</td></tr>" +
                            "<tr><td>" + address + "</td></tr>" +
                            "<tr><td>" + addressCSZ + "</td></tr>" +
                            "</table></td><td>&nbsp;</td>" +
                            "<td><table width='100%'>" +
                            "<tr><td><table border='1'>" +
                            "<tr><td><b>Current Org Balance:  " + balance + "</b></td></tr>" +
                            "</table></td></tr>" +
                            "<tr><td>&nbsp;&nbsp;&nbsp;*Negative balance is amount due</td></tr>";

                        // A zero suggested payment still adds an empty row, so the rows after it
                        // stay in the same place.
                        if (suggestedMonthlyPayment != 0)
                        {
                            statementBody = statementBody + "<tr><td>Suggested Monthly Payment:  " + suggestedMonthlyPaymentString + "</td></tr>";
                        }
                        else
                        {
                            statementBody = statementBody + "<tr><td>&nbsp;</td></tr>" ;
                        }

                        statementBody = statementBody +
                            "</table></td></tr>" +
                            "<tr><td colspan='3'>&nbsp;</td></tr>" +
                            "<tr><td colspan='3'>Statement Message:  " + txt_fee_notice_message_Text + "</td></tr>" +
                            "<tr><td colspan='3'>&nbsp;</td></tr>" +
                            "</table>"; 


                        // The detail table header lists nine columns, in the same order as the
                        // cells that each transaction row appends below.
                        string statementBodyDetails = "<table width='100%'><tr><td>Date</td><td>Trans Type</td><td>Trans Desc</td><td>Comment</td><td>Student</td><td>Course</td><td>Due Date</td><td>Amount</td><td>Balance</td></tr>";                            

                        // Transactions are loaded for this contact with the same student fragment
                        // and quoted end date that shaped the main query. They are loaded again
                        // for the PDF, because the email pass is per address and the PDF pass is
                        // per contact.
                        DataTable dtTransactions = this.LoadContactFeeTransactions(indFamRefNum, studentFilter, billingEndDate);

                        if (dtTransactions.Rows.Count > 0)
                        {
                            for (int p = 0; p < dtTransactions.Rows.Count; p++)
                            {
                                string transactionDate = dtTransactions.Rows[p]["TransactionDate"].ToString();
                                string transactionType = dtTransactions.Rows[p]["TransactionTypeDescription"].ToString();
                                string charge = dtTransactions.Rows[p]["Charge"].ToString();
                                string comment = dtTransactions.Rows[p]["Comment"].ToString();
                                string transactionStudentName = dtTransactions.Rows[p]["StudentName"].ToString();
                                string courseName = dtTransactions.Rows[p]["CourseName"].ToString();
                                string feeDueDate = dtTransactions.Rows[p]["FeeDueDate"].ToString();
                                string amount = String.Format("$ {0:f2}", Convert.ToDouble(dtTransactions.Rows[p]["Amount"]));
                                string transactionBalance = String.Format("$ {0:f2}", Convert.ToDouble(dtTransactions.Rows[p]["Balance"]));

                                // Rows whose FeeStatus is "Z" show no running balance. Blank
                                // values are then replaced with a non-breaking space, so the HTML
                                // cells keep their height and borders.
                                if (dtTransactions.Rows[p]["FeeStatus"].ToString() == "Z")
                                {
                                    transactionBalance = "";
                                }

                                if (transactionDate == "")
                                {
                                    transactionDate = "&nbsp;";
                                }

                                if (transactionType == "")
                                {
                                    transactionType = "&nbsp;";
                                }

                                if (charge == "")
                                {
                                    charge = "&nbsp;";
                                }

                                if (comment == "")
                                {
                                    comment = "&nbsp;";
                                }

                                if (transactionStudentName == "")
                                {
                                    transactionStudentName = "&nbsp;";
                                }

                                if (courseName == "")
                                {
                                    courseName = "&nbsp;";
                                }

                                if (feeDueDate == "")
                                {
                                    feeDueDate = "&nbsp;";
                                }

                                if (amount == "")
                                {
                                    amount = "&nbsp;";
                                }

                                if (transactionBalance == "")
                                {
                                    transactionBalance = "&nbsp;";
                                }

                                statementBodyDetails = statementBodyDetails +
                                    "<tr><td>" + transactionDate + "</td><td>" +
                                    transactionType + "</td><td>" +
                                    charge + "</td><td>" +
                                    comment + "</td><td>" +
                                    transactionStudentName + "</td><td>" +
                                    courseName + "</td><td>" +
                                    feeDueDate + "</td><td>" +
                                    amount + "</td><td>" +
                                    transactionBalance + "</td></tr>";
                            }

                            statementBodyDetails = statementBodyDetails + "</table>";
                        }                        

                        string studentsTitle = "<br /><br /><table><tr><td>Students with this Organization Contact:</td></tr>";
                        // Filtering the shared DefaultView by this contact and sorting by student
                        // name yields the student list. This changes statementSelection's default
                        // view, which the PDF pass sets again before each use.
                        statementSelection.DefaultView.RowFilter = "FamRefNum = " + indFamRefNum;
                        statementSelection.DefaultView.Sort = "StudentName";
                        DataTable students = statementSelection.DefaultView.ToTable();

                        for (int k = 0; k < students.Rows.Count; k++)
                        {
                            studentName = students.Rows[k]["StudentName"].ToString();
                            studentsTitle = studentsTitle + "<tr><td>" + studentName + "</td></tr>";
                        }

                        studentsTitle = studentsTitle + "</table>";

                        // The user's office email signature is looked up for every message,
                        // through a connection object created here from the shared connection
                        // string.
                        int userID_STD = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        MySql.Data.MySqlClient.MySqlConnection m_con = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                        string signature = Common_thread_safe.GetEmailSignatureOffice(userID_STD, m_con);

                        // The final body puts the editor's free text first, then the statement,
                        // the transaction details, the student list and the signature.
                        string eBody = emailBody + "<br/><br/>" + statementBody + statementBodyDetails + studentsTitle + "<br/><br/>" + signature;
                        MailMessage m = new MailMessage();
                        // The display name is derived from the license number, which is why
                        // licNumber must parse as Int16. Replies go to the address typed on the
                        // page.
                        m.From = new MailAddress(emailFrom, Common.GetSenderDisplayName(Convert.ToInt16(licNumber)));
                        m.ReplyToList.Add(replyTo);
                        m.To.Add(emails[j]);
                        m.Subject = subject;
                        m.Body = eBody;
                        m.IsBodyHtml = true;
                        m.Priority = MailPriority.Normal;

                        string emailFailReason = "";
                        // SendEmail reports success as its return value and fills emailFailReason
                        // by reference. Slot j maps to column j+1, so a success in slot 0 sets
                        // EmailSent1, and only successes add to the counter.
                        if (Common.SendEmail(m, ref emailFailReason))
                        {
                            switch (j)
                            {
                                case 0:
                                    statementSelectionDistinct.Rows[i]["EmailSent1"] = true;
                                    break;
                                case 1:
                                    statementSelectionDistinct.Rows[i]["EmailSent2"] = true;
                                    break;
                                case 2:
                                    statementSelectionDistinct.Rows[i]["EmailSent3"] = true;
                                    break;
                                case 3:
                                    statementSelectionDistinct.Rows[i]["EmailSent4"] = true;
                                    break;
                                case 4:
                                    statementSelectionDistinct.Rows[i]["EmailSent5"] = true;
                                    break;
                                case 5:
                                    statementSelectionDistinct.Rows[i]["EmailSent6"] = true;
                                    break;
                                case 6:
                                    statementSelectionDistinct.Rows[i]["EmailSent7"] = true;
                                    break;
                                case 7:
                                    statementSelectionDistinct.Rows[i]["EmailSent8"] = true;
                                    break;
                            }
                            emailsSentCounter++;
                        }
                        else
                        {
                            // A failed send stores the reason text in the Reason column of the
                            // same slot. The log report later lists that reason next to the
                            // address.
                            switch (j)
                            {
                                case 0:
                                    statementSelectionDistinct.Rows[i]["EmailSent1"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason1"] = emailFailReason;
                                    break;
                                case 1:
                                    statementSelectionDistinct.Rows[i]["EmailSent2"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason2"] = emailFailReason;
                                    break;
                                case 2:
                                    statementSelectionDistinct.Rows[i]["EmailSent3"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason3"] = emailFailReason;
                                    break;
                                case 3:
                                    statementSelectionDistinct.Rows[i]["EmailSent4"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason4"] = emailFailReason;
                                    break;
                                case 4:
                                    statementSelectionDistinct.Rows[i]["EmailSent5"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason5"] = emailFailReason;
                                    break;
                                case 5:
                                    statementSelectionDistinct.Rows[i]["EmailSent6"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason6"] = emailFailReason;
                                    break;
                                case 6:
                                    statementSelectionDistinct.Rows[i]["EmailSent7"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason7"] = emailFailReason;
                                    break;
                                case 7:
                                    statementSelectionDistinct.Rows[i]["EmailSent8"] = false;
                                    statementSelectionDistinct.Rows[i]["Reason8"] = emailFailReason;
                                    break;
                            }
                        }
                    }
                }
            }

            // The count is kept as text and printed on the PDF summary page as the number of
            // statements emailed.
            this.hdn_emails_sent_counter = Convert.ToString(emailsSentCounter);
        }

        #region PDF

        // The PDF is written to a temporary server file. That file is streamed to the browser at
        // the end and then deleted.
        Document printPDFDocument = new Document(PageSize.LETTER);

        string serverOutputTempFilePath_String = Path.GetTempFileName();
        FileStream fs_WorkingPDFDoc = new FileStream(serverOutputTempFilePath_String, FileMode.Create);
        PdfWriter pw_WorkingPDFDoc = PdfWriter.GetInstance(printPDFDocument, fs_WorkingPDFDoc);
        printPDFDocument.Open();

        // DirectContent draws at absolute positions, for the form-height marks and address lines.
        // ColumnText objects below lay out the tables inside a fixed column on the same canvas.
        PdfContentByte pdfContentByte_Working = pw_WorkingPDFDoc.DirectContent;
        Rectangle rect_Working = printPDFDocument.PageSize;

        int fontSize = 10;
        Font ffLeftReport = FontFactory.GetFont("Helvetica", fontSize, Font.NORMAL);
        Font ffBoldUnderlineReport = FontFactory.GetFont("Helvetica", fontSize, Font.BOLD);
        Font ffFooterReport = FontFactory.GetFont("Helvetica", 9, Font.NORMAL);
        Font ffSmallPrint = FontFactory.GetFont("Helvetica", 8, Font.NORMAL);

        Paragraph p_line = new Paragraph();
        Paragraph p_pageContinued = new Paragraph();
        // A negative offset draws the separator line a little below the text of the paragraph it
        // is added to.
        LineSeparator ld = new LineSeparator();
        ld.Offset = -6f;

        // On email runs, the first page summarizes the run: a heading line, the number of
        // statements sent, and a table of contacts with the addresses that were actually sent.
        if (email)
        {
            Paragraph pT = new Paragraph(licName + "          " + licenceAddress + "          " + schoolYear + 
                "          " + today + "          Organization Statements (Emailed)", ffLeftReport);
            pT.Alignment = Element.ALIGN_LEFT;
            printPDFDocument.Add(new Paragraph(pT));

            Paragraph pS = new Paragraph();
            pS = new Paragraph("Emailed " + this.hdn_emails_sent_counter + " Organization Statements.", ffLeftReport);
            pS.Alignment = Element.ALIGN_LEFT;
            pS.Add(ld);
            printPDFDocument.Add(new Paragraph(pS));

            printPDFDocument.Add(new Paragraph("\n"));

            // Ten columns, split four for the name and six for the addresses, give the address
            // text the wider share of the page.
            PdfPTable emailAddressTable = new PdfPTable(10);
            emailAddressTable.HorizontalAlignment = Element.ALIGN_LEFT;

            PdfPCell cell_ContactName = new PdfPCell(new Phrase("Contact Name", ffLeftReport));
            cell_ContactName.Colspan = 4;
            cell_ContactName.Border = 0;
            emailAddressTable.AddCell(cell_ContactName);

            PdfPCell cell_EmailAddress = new PdfPCell(new Phrase("Email Address", ffLeftReport));
            cell_EmailAddress.Colspan = 6;
            cell_EmailAddress.Border = 0;
            emailAddressTable.AddCell(cell_EmailAddress);

            for (int i = 0; i < statementSelectionDistinct.Rows.Count; i++)
            {
                if (statementSelectionDistinct.Rows[i].RowState == System.Data.DataRowState.Deleted)
                    continue;

                bool EmailSent1 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent1"]);
                bool EmailSent2 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent2"]);
                bool EmailSent3 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent3"]);
                bool EmailSent4 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent4"]);
                bool EmailSent5 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent5"]);
                bool EmailSent6 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent6"]);
                bool EmailSent7 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent7"]);
                bool EmailSent8 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent8"]);

                // Only contacts with at least one successful send appear. Their sent addresses are
                // joined with semicolons, and the trailing semicolon is removed; for example,
                // slots 1 and 3 give "a@x;c@x".
                if (EmailSent1 || EmailSent2 || EmailSent3 || EmailSent4 || EmailSent5 || EmailSent6 || EmailSent7 || EmailSent8)
                {
                    string indFamRefNum = statementSelectionDistinct.Rows[i]["FamRefNum"].ToString();


                    string semail = "";
                    if (EmailSent1)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email1"].ToString() + ";";
                    }

                    if (EmailSent2)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email2"].ToString() + ";";
                    }

                    if (EmailSent3)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email3"].ToString() + ";";
                    }

                    if (EmailSent4)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email4"].ToString() + ";";
                    }

                    if (EmailSent5)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email5"].ToString() + ";";
                    }

                    if (EmailSent6)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email6"].ToString() + ";";
                    }

                    if (EmailSent7)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email7"].ToString() + ";";
                    }

                    if (EmailSent8)
                    {
                        semail = semail + statementSelectionDistinct.Rows[i]["Email8"].ToString() + ";";
                    }

                    semail = semail.Remove((semail.Length - 1), 1);

                    string filterc = "FamRefNum = " + indFamRefNum;

                    // Select returns every distinct row carrying this FamRefNum. One name and
                    // address line is added per returned row.
                    DataRow[] drs = statementSelectionDistinct.Select(filterc);

                    foreach (DataRow dr in drs)
                    {
                        cell_ContactName = new PdfPCell(new Phrase(dr["ContactFullName"].ToString(), ffLeftReport));
                        cell_ContactName.Colspan = 4;
                        cell_ContactName.Border = 0;
                        emailAddressTable.AddCell(cell_ContactName);

                        cell_EmailAddress = new PdfPCell(new Phrase(semail, ffLeftReport));
                        cell_EmailAddress.Colspan = 6;
                        cell_EmailAddress.Border = 0;
                        emailAddressTable.AddCell(cell_EmailAddress);
                    }
                }
            }

            printPDFDocument.Add(emailAddressTable);

            // Starting a new page keeps the summary separate from the first printed statement.
            printPDFDocument.NewPage();
        }

        // currentHeight estimates the space used so far, in points measured down from the top, at
        // about 11 points per line. For a Letter page, pageTop is 792 and pageBottom is 792 - 84 -
        // 11 = 697, so an estimate beyond 697 triggers a page break.
        float pageTop = rect_Working.GetTop(0);
        float pdfTop = 42;
        float pageBottom = pageTop - pdfTop * 2 - 11;

        int started = 0;
        for (int i = 0; i < statementSelectionDistinct.Rows.Count; i++)
        {
            // Each contact's statement starts a fresh estimate at 42 points. oldPage stays true
            // while the statement is still on its first page.
            float currentHeight = pdfTop;
            bool oldPage = true;

            String indFamRefNum = statementSelectionDistinct.Rows[i]["FamRefNum"].ToString();
            contactName = statementSelectionDistinct.Rows[i]["ContactFullName"].ToString();
            string address = statementSelectionDistinct.Rows[i]["Address"].ToString();
            string address2 = statementSelectionDistinct.Rows[i]["Address2"].ToString();
            string addressCSZ = statementSelectionDistinct.Rows[i]["AddressCSZ"].ToString();
            String balance = String.Format("$ {0:f2}", Convert.ToDouble(statementSelectionDistinct.Rows[i]["ContactBalance"]));
            double suggestedMonthlyPayment = Math.Round(Convert.ToDouble(statementSelectionDistinct.Rows[i]["ContactFeeSuggestedPayment"]) / 100, 2, 
                MidpointRounding.AwayFromZero);
            String suggestedMonthlyPaymentString = String.Format("$ {0:f2}", suggestedMonthlyPayment);

            bool emailSent1 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent1"]);
            bool emailSent2 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent2"]);
            bool emailSent3 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent3"]);
            bool emailSent4 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent4"]);
            bool emailSent5 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent5"]);
            bool emailSent6 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent6"]);
            bool emailSent7 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent7"]);
            bool emailSent8 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent8"]);

            // The column spans from 30 points in from each side, and from 30 points below the top
            // down to 65 points above the bottom. Every page-break path below recreates a column
            // with the same bounds.
            ColumnText ct = new ColumnText(pdfContentByte_Working);

            ct.SetSimpleColumn(30, rect_Working.GetBottom(65), rect_Working.GetRight(30), rect_Working.GetTop(30));

            // Form height "1" adds nothing. Form height "2" draws a fixed mark and the contact's
            // address at set positions on the first page of the statement.
            if (rbl_form_height_value == "1")
            {

            }
            else if (rbl_form_height_value == "2")
            {
                // Fills a 20 by 1 point mark at the right edge of the page, 537 points below the
                // top (y 255 on Letter).
                pdfContentByte_Working.Rectangle(rect_Working.Width - 20, rect_Working.GetTop(537), 20, 1);
                pdfContentByte_Working.FillStroke();
            
                // The descent of the lowercase alphabet shifts each address line's box so
                // descenders stay inside it. senderPadding is the font size plus 3, which is 13
                // points per line.
                float textBase_al_left = ffLeftReport.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", ffLeftReport.Size);
                int senderPadding = Convert.ToInt16(ffLeftReport.Size + 3);

                // The address block starts 741 points below the top, at y 51 on Letter. Each line
                // adds 13 to addressheight, so the lines fall to y 38, 25 and 12.
                int addressheight = 741;

                string city_state_zip = string.Empty;

                AddToCanvas(pdfContentByte_Working, contactName, ffLeftReport, 85, rect_Working.GetTop(addressheight) - textBase_al_left,
                    360, rect_Working.GetTop(addressheight - senderPadding) - textBase_al_left, "Left");

                addressheight = addressheight + senderPadding;

                // A FamRefNum of "0" prints only the name, with no address lines.
                if (indFamRefNum != "0")
                {
                    AddToCanvas(pdfContentByte_Working, address, ffLeftReport, 85, rect_Working.GetTop(addressheight) - textBase_al_left,
                        360, rect_Working.GetTop(addressheight - senderPadding) - textBase_al_left, "Left");

                    addressheight = addressheight + senderPadding;
                    // The second address line takes its own slot only when it has text. Otherwise
                    // the city, state and ZIP line moves up into that slot.
                    if (address2.Length > 0)
                    {
                        AddToCanvas(pdfContentByte_Working, address2, ffLeftReport, 85, rect_Working.GetTop(addressheight) - textBase_al_left,
                        360, rect_Working.GetTop(addressheight - senderPadding) - textBase_al_left, "Left");

                        addressheight = addressheight + senderPadding;
                        AddToCanvas(pdfContentByte_Working, addressCSZ, ffLeftReport, 85, rect_Working.GetTop(addressheight) - textBase_al_left,
                        360, rect_Working.GetTop(addressheight - senderPadding) - textBase_al_left, "Left");
                    }
                    else
                    {
                        AddToCanvas(pdfContentByte_Working, addressCSZ, ffLeftReport, 85, rect_Working.GetTop(addressheight) - textBase_al_left,
                        360, rect_Working.GetTop(addressheight - senderPadding) - textBase_al_left, "Left");
                    }

                    pdfContentByte_Working.EndText();
                }
            }                            

            // A paper statement is built only when no slot was sent. On runs without email every
            // flag is still 0, so every contact gets one; on email runs the statement is marked as
            // not emailed.
            if (!emailSent1 && !emailSent2 && !emailSent3 && !emailSent4 && !emailSent5 && !emailSent6 && !emailSent7 && !emailSent8)
            {
                if (email)
                {
                    p_pageContinued = new Paragraph("*Unable To Email Notice", ffLeftReport);
                    p_pageContinued.Alignment = Element.ALIGN_LEFT;
                    ct.AddElement(new Paragraph(p_pageContinued));

                    currentHeight = currentHeight + 11;
                }

                // The three-column header table holds, in row order: the title, license name and
                // date; the license address; the license city line; a spacer; the contact name
                // with the balance box; the street address with the negative-balance note; the
                // city line with any suggested payment; and the message row. Each row adds 11 to
                // the height estimate.
                PdfPTable printItemsTable = new PdfPTable(3);
                printItemsTable.WidthPercentage = 100;

                PdfPCell statementTitle = new PdfPCell(new Phrase(title, ffLeftReport));
                statementTitle.Colspan = 1;
                statementTitle.Border = 0;
                printItemsTable.AddCell(statementTitle);
                PdfPCell blank1 = new PdfPCell(new Phrase(licName, ffLeftReport));
                blank1.Colspan = 1;
                blank1.Border = 0;
                printItemsTable.AddCell(blank1);
                PdfPCell blank2 = new PdfPCell(new Phrase(today, ffLeftReport));
                blank2.Colspan = 1;
                blank2.Border = 0;
                printItemsTable.AddCell(blank2);

                currentHeight = currentHeight + 11;

                PdfPCell blank3 = new PdfPCell(new Phrase("", ffLeftReport));
                blank3.Colspan = 1;
                blank3.Border = 0;
                printItemsTable.AddCell(blank3);
                PdfPCell blank4 = new PdfPCell(new Phrase(licenceAddress, ffLeftReport));
                blank4.Colspan = 1;
                blank4.Border = 0;
                printItemsTable.AddCell(blank4);
                PdfPCell blank5 = new PdfPCell(new Phrase("", ffLeftReport));
                blank5.Colspan = 1;
                blank5.Border = 0;
                printItemsTable.AddCell(blank5);

                currentHeight = currentHeight + 11;

                PdfPCell blank6 = new PdfPCell(new Phrase("", ffLeftReport));
                blank6.Colspan = 1;
                blank6.Border = 0;
                printItemsTable.AddCell(blank6);
                PdfPCell blank7 = new PdfPCell(new Phrase(licenceAddressCityStateZip, ffLeftReport));
                blank7.Colspan = 1;
                blank7.Border = 0;
                printItemsTable.AddCell(blank7);
                PdfPCell blank8 = new PdfPCell(new Phrase("", ffLeftReport));
                blank8.Colspan = 1;
                blank8.Border = 0;
                printItemsTable.AddCell(blank8);

                currentHeight = currentHeight + 11;

                PdfPCell blank9 = new PdfPCell(new Phrase("", ffLeftReport));
                blank9.Colspan = 1;
                blank9.Border = 0;
                printItemsTable.AddCell(blank9);
                PdfPCell blank10 = new PdfPCell(new Phrase("", ffLeftReport));
                blank10.Colspan = 1;
                blank10.Border = 0;
                printItemsTable.AddCell(blank10);
                PdfPCell blank11 = new PdfPCell(new Phrase("", ffLeftReport));
                blank11.Colspan = 1;
                blank11.Border = 0;
                printItemsTable.AddCell(blank11);

                currentHeight = currentHeight + 11;

                PdfPCell cell_ContactName = new PdfPCell(new Phrase(contactName, ffLeftReport));
                cell_ContactName.Colspan = 1;
                cell_ContactName.Border = 0;
                printItemsTable.AddCell(cell_ContactName);
                PdfPCell blank12 = new PdfPCell(new Phrase("", ffLeftReport));
                blank12.Colspan = 1;
                blank12.Border = 0;
                printItemsTable.AddCell(blank12);
                // Border value 1 is iTextSharp's top-border flag. Together with the half-point
                // left and right widths, it frames the balance cell, and the note cell below,
                // which also uses flag 1, continues the box.
                PdfPCell cell_Balance = new PdfPCell(new Phrase("Account Balance:  " + balance, ffBoldUnderlineReport));
                cell_Balance.Colspan = 1;
                cell_Balance.Border = 1;
                cell_Balance.HorizontalAlignment = Element.ALIGN_CENTER;
                cell_Balance.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell_Balance.BorderWidthLeft = 0.5f;
                cell_Balance.BorderWidthRight = 0.5f;
                printItemsTable.AddCell(cell_Balance);

                currentHeight = currentHeight + 11;

                PdfPCell blank13 = new PdfPCell(new Phrase(address, ffLeftReport));
                blank13.Colspan = 1;
                blank13.Border = 0;
                printItemsTable.AddCell(blank13);                
                PdfPCell blank14 = new PdfPCell(new Phrase("", ffLeftReport));
                blank14.Colspan = 1;
                blank14.Border = 0;
                printItemsTable.AddCell(blank14);
                PdfPCell cell_Balance_footer = new PdfPCell(new Phrase("   *Negative balance is amount due", ffFooterReport));
                cell_Balance_footer.Colspan = 1;
                cell_Balance_footer.Border = 1;
                printItemsTable.AddCell(cell_Balance_footer);

                currentHeight = currentHeight + 11;

                PdfPCell blank15 = new PdfPCell(new Phrase(addressCSZ, ffLeftReport));
                blank15.Colspan = 1;
                blank15.Border = 0;
                printItemsTable.AddCell(blank15);
                PdfPCell blank16 = new PdfPCell(new Phrase("", ffLeftReport));
                blank16.Colspan = 1;
                blank16.Border = 0;
                printItemsTable.AddCell(blank16);

                if (suggestedMonthlyPayment != 0)
                {
                    PdfPCell cell_suggestedMonthlyPaymentString = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + suggestedMonthlyPaymentString, ffLeftReport));
                    cell_suggestedMonthlyPaymentString.Colspan = 1;
                    cell_suggestedMonthlyPaymentString.Border = 0;
                    printItemsTable.AddCell(cell_suggestedMonthlyPaymentString);
                }
                else
                {
                    PdfPCell cell_suggestedMonthlyPaymentString = new PdfPCell(new Phrase("", ffLeftReport));
                    cell_suggestedMonthlyPaymentString.Colspan = 1;
                    cell_suggestedMonthlyPaymentString.Border = 0;
                    printItemsTable.AddCell(cell_suggestedMonthlyPaymentString);
                }

                currentHeight = currentHeight + 11;

                // The statement message spans all three columns, so long text wraps across the
                // full table width.
                PdfPCell cell_statementMessage = new PdfPCell(new Phrase("Fee Statement Message:  " + txt_fee_notice_message_Text, ffLeftReport));
                cell_statementMessage.Colspan = 3;
                cell_statementMessage.Border = 0;
                printItemsTable.AddCell(cell_statementMessage);

                // Estimates the height of the message: DrawDataTest is given the text, font, a 1.1
                // multiplier and a one-line rectangle, and twice the 10-point indent (20 points)
                // is added to its result. The sum is added to currentHeight.
                float multiplier = (float)1.1;
                int indent = 10;
                int rowPadding = 2;
                string text = "Fee Statement Message:  " + txt_fee_notice_message_Text;
                iTextSharp.text.Rectangle rect = new iTextSharp.text.Rectangle
                    ((int)30, currentHeight, (int)(rect_Working.Width - 30), 
                    currentHeight + 11);
                var rows = 2 * indent + DrawDataTest(text, pdfContentByte_Working, ffLeftReport, multiplier, rect_Working, rowPadding, 
                    rect, "Left", 11);
                rect = new iTextSharp.text.Rectangle((int)30, currentHeight, (int)(rect_Working.Width - 60),
                    currentHeight + 11 + rows);
                currentHeight = currentHeight + rows;

                // Elements added to the column are not drawn until Go is called. The table is
                // drawn together with the detail table further down.
                ct.AddElement(printItemsTable);
                ct.AddElement(new Paragraph("\n"));

                currentHeight = currentHeight + 11;

                // Twelve column units, split as 1+2+2+2+1+1+1+1+1, give the wider share to type,
                // description and comment. The 105% width lets the table extend slightly past the
                // column edges.
                PdfPTable itemDetail = new PdfPTable(12);
                itemDetail.WidthPercentage = 105;

                PdfPCell cell_TransactionDate = new PdfPCell(new Phrase("Date", ffSmallPrint));
                cell_TransactionDate.Colspan = 1;
                cell_TransactionDate.Border = 0;
                itemDetail.AddCell(cell_TransactionDate);
                PdfPCell cell_TransactionType = new PdfPCell(new Phrase("Trans Type", ffSmallPrint));
                cell_TransactionType.Colspan = 2;
                cell_TransactionType.Border = 0;
                itemDetail.AddCell(cell_TransactionType);
                PdfPCell cell_Charge = new PdfPCell(new Phrase("Trans Desc", ffSmallPrint));
                cell_Charge.Colspan = 2;
                cell_Charge.Border = 0;
                itemDetail.AddCell(cell_Charge);
                PdfPCell cell_Comment = new PdfPCell(new Phrase("Comment", ffSmallPrint));
                cell_Comment.Colspan = 2;
                cell_Comment.Border = 0;
                itemDetail.AddCell(cell_Comment);
                PdfPCell cell_TransactionStudentName = new PdfPCell(new Phrase("Student", ffSmallPrint));
                cell_TransactionStudentName.Colspan = 1;
                cell_TransactionStudentName.Border = 0;
                itemDetail.AddCell(cell_TransactionStudentName);
                PdfPCell cell_CourseName = new PdfPCell(new Phrase("Course", ffSmallPrint));
                cell_CourseName.Colspan = 1;
                cell_CourseName.Border = 0;
                itemDetail.AddCell(cell_CourseName);
                PdfPCell cell_FeeDueDate = new PdfPCell(new Phrase("Due Date", ffSmallPrint));
                cell_FeeDueDate.Colspan = 1;
                cell_FeeDueDate.Border = 0;
                itemDetail.AddCell(cell_FeeDueDate);
                PdfPCell cell_Amount = new PdfPCell(new Phrase("Amount", ffSmallPrint));
                cell_Amount.Colspan = 1;
                cell_Amount.Border = 0;
                itemDetail.AddCell(cell_Amount);
                PdfPCell cell_TransactionBalance = new PdfPCell(new Phrase("Balance", ffSmallPrint));
                cell_TransactionBalance.Colspan = 1;
                cell_TransactionBalance.Border = 0;
                itemDetail.AddCell(cell_TransactionBalance);

                currentHeight = currentHeight + 11;

                // The same transaction query as in the email pass, with the quoted end date or an
                // empty string.
                DataTable dtTransactions = this.LoadContactFeeTransactions(indFamRefNum, studentFilter, billingEndDate);
                for (int p = 0; p < dtTransactions.Rows.Count; p++)
                {
                    string transactionDate = dtTransactions.Rows[p]["TransactionDate"].ToString();
                    string transactionType = dtTransactions.Rows[p]["TransactionTypeDescription"].ToString();
                    string charge = dtTransactions.Rows[p]["Charge"].ToString();
                    string comment = dtTransactions.Rows[p]["Comment"].ToString();
                    string transactionStudentName = dtTransactions.Rows[p]["StudentName"].ToString();
                    string courseName = dtTransactions.Rows[p]["CourseName"].ToString();
                    string feeDueDate = dtTransactions.Rows[p]["FeeDueDate"].ToString();
                    string amount = String.Format("$ {0:f2}", Convert.ToDouble(dtTransactions.Rows[p]["Amount"]));
                    string transactionBalance = String.Format("$ {0:f2}", Convert.ToDouble(dtTransactions.Rows[p]["Balance"]));

                    // A "Z" fee status prints an empty balance cell, as in the HTML statement.
                    if (dtTransactions.Rows[p]["FeeStatus"].ToString() == "Z")
                    {
                        transactionBalance = "";
                    }

                    PdfPCell cell_TransactionDateValue = new PdfPCell(new Phrase(transactionDate, ffSmallPrint));
                    cell_TransactionDateValue.Colspan = 1;
                    cell_TransactionDateValue.Border = 0;
                    itemDetail.AddCell(cell_TransactionDateValue);
                    PdfPCell cell_TransactionTypeValue = new PdfPCell(new Phrase(transactionType, ffSmallPrint));
                    cell_TransactionTypeValue.Colspan = 2;
                    cell_TransactionTypeValue.Border = 0;
                    itemDetail.AddCell(cell_TransactionTypeValue);
                    PdfPCell cell_ChargeValue = new PdfPCell(new Phrase(charge, ffSmallPrint));
                    cell_ChargeValue.Colspan = 2;
                    cell_ChargeValue.Border = 0;
                    itemDetail.AddCell(cell_ChargeValue);
                    PdfPCell cell_CommentValue = new PdfPCell(new Phrase(comment, ffSmallPrint));
                    cell_CommentValue.Colspan = 2;
                    cell_CommentValue.Border = 0;
                    itemDetail.AddCell(cell_CommentValue);
                    PdfPCell cell_TransactionStudentValue = new PdfPCell(new Phrase(transactionStudentName, ffSmallPrint));
                    cell_TransactionStudentValue.Colspan = 1;
                    cell_TransactionStudentValue.Border = 0;
                    itemDetail.AddCell(cell_TransactionStudentValue);
                    PdfPCell cell_CourseNameValue = new PdfPCell(new Phrase(courseName, ffSmallPrint));
                    cell_CourseNameValue.Colspan = 1;
                    cell_CourseNameValue.Border = 0;
                    itemDetail.AddCell(cell_CourseNameValue);
                    PdfPCell cell_FeeDueDateValue = new PdfPCell(new Phrase(feeDueDate, ffSmallPrint));
                    cell_FeeDueDateValue.Colspan = 1;
                    cell_FeeDueDateValue.Border = 0;
                    itemDetail.AddCell(cell_FeeDueDateValue);
                    PdfPCell cell_AmountValue = new PdfPCell(new Phrase(amount, ffSmallPrint));
                    cell_AmountValue.Colspan = 1;
                    cell_AmountValue.Border = 0;
                    itemDetail.AddCell(cell_AmountValue);
                    PdfPCell cell_TransactionBalanceValue = new PdfPCell(new Phrase(transactionBalance, ffSmallPrint));
                    cell_TransactionBalanceValue.Colspan = 1;
                    cell_TransactionBalanceValue.Border = 0;
                    itemDetail.AddCell(cell_TransactionBalanceValue);

                    // Rows with long type, description, comment, student or course text are
                    // counted as two lines (22 points), because they are likely to wrap in the
                    // small font. All other rows count as one line (11 points).
                    if (transactionType.Length > 25 || charge.Length > 20 || comment.Length > 20 || transactionStudentName.Length > 10 || courseName.Length > 10)
                    {
                        currentHeight = currentHeight + 22;
                    }
                    else
                    {
                        currentHeight = currentHeight + 11;
                    }

                    // With form height "2" on the statement's first page, maxPageHeight is 792 -
                    // 255 = 537. Reaching it sets the estimate to pageTop + 11 = 803, which is
                    // above 697 and forces a break, so no detail row runs into the area where the
                    // mark and address are drawn.
                    if (oldPage == true && rbl_form_height_value == "2")
                    {
                        float maxPageHeight = pageTop - rect_Working.GetTop(537);
                        if (currentHeight >= maxPageHeight)
                        {
                            currentHeight = pageTop + 11;
                        }
                    }

                    // The row that crosses the limit has already been added, so it is drawn with
                    // this page's table. A new page then begins with a new column, a repeated
                    // header row, and a "Continued" line, which brings the estimate to 42 + 11 +
                    // 11 = 64.
                    if (currentHeight > pageBottom)
                    {
                        ct.AddElement(itemDetail);
                        ct.AddElement(new Paragraph("\n"));
                        ct.Go();

                        oldPage = false;

                        printPDFDocument.NewPage();
                        currentHeight = pdfTop;

                        itemDetail = new PdfPTable(12);
                        itemDetail.WidthPercentage = 105;

                        cell_TransactionDate = new PdfPCell(new Phrase("Date", ffSmallPrint));
                        cell_TransactionDate.Colspan = 1;
                        cell_TransactionDate.Border = 0;
                        itemDetail.AddCell(cell_TransactionDate);
                        cell_TransactionType = new PdfPCell(new Phrase("Trans Type", ffSmallPrint));
                        cell_TransactionType.Colspan = 2;
                        cell_TransactionType.Border = 0;
                        itemDetail.AddCell(cell_TransactionType);
                        cell_Charge = new PdfPCell(new Phrase("Trans Desc", ffSmallPrint));
                        cell_Charge.Colspan = 2;
                        cell_Charge.Border = 0;
                        itemDetail.AddCell(cell_Charge);
                        cell_Comment = new PdfPCell(new Phrase("Comment", ffSmallPrint));
                        cell_Comment.Colspan = 2;
                        cell_Comment.Border = 0;
                        itemDetail.AddCell(cell_Comment);
                        cell_TransactionStudentName = new PdfPCell(new Phrase("Student", ffSmallPrint));
                        cell_TransactionStudentName.Colspan = 1;
                        cell_TransactionStudentName.Border = 0;
                        itemDetail.AddCell(cell_TransactionStudentName);
                        cell_CourseName = new PdfPCell(new Phrase("Course", ffSmallPrint));
                        cell_CourseName.Colspan = 1;
                        cell_CourseName.Border = 0;
                        itemDetail.AddCell(cell_CourseName);
                        cell_FeeDueDate = new PdfPCell(new Phrase("Due Date", ffSmallPrint));
                        cell_FeeDueDate.Colspan = 1;
                        cell_FeeDueDate.Border = 0;
                        itemDetail.AddCell(cell_FeeDueDate);
                        cell_Amount = new PdfPCell(new Phrase("Amount", ffSmallPrint));
                        cell_Amount.Colspan = 1;
                        cell_Amount.Border = 0;
                        itemDetail.AddCell(cell_Amount);
                        cell_TransactionBalance = new PdfPCell(new Phrase("Balance", ffSmallPrint));
                        cell_TransactionBalance.Colspan = 1;
                        cell_TransactionBalance.Border = 0;
                        itemDetail.AddCell(cell_TransactionBalance);

                        currentHeight = currentHeight + 11;

                        ct = new ColumnText(pdfContentByte_Working);

                        ct.SetSimpleColumn(30, rect_Working.GetBottom(65), rect_Working.GetRight(30), rect_Working.GetTop(30));

                        p_pageContinued = new Paragraph("Continued from previous page", ffLeftReport);
                        p_pageContinued.Alignment = Element.ALIGN_CENTER;
                        ct.AddElement(new Paragraph(p_pageContinued));

                        ct.AddElement(new Paragraph("\n"));

                        currentHeight = currentHeight + 11;
                    }
                }

                // Draws the remaining detail rows, or all of them when no break occurred, before
                // the student list starts.
                ct.AddElement(itemDetail);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();

                PdfPTable studentListTable = new PdfPTable(3);

                // The shared view is filtered and sorted again for this contact, since the email
                // pass or an earlier contact left it set to a different FamRefNum.
                statementSelection.DefaultView.RowFilter = "FamRefNum = " + indFamRefNum;
                statementSelection.DefaultView.Sort = "StudentName";
                DataTable students = statementSelection.DefaultView.ToTable();

                PdfPCell sistat = new PdfPCell(new Phrase("Students with this Organization Contact:", ffLeftReport));
                sistat.Colspan = 3;
                sistat.Border = 0;
                studentListTable.AddCell(sistat);

                // Each student name adds 11 points to the estimate. Crossing pageBottom draws the
                // list so far and starts a new page, whose new table begins with the current name
                // and a "Continued" line.
                for (int j = 0; j < students.Rows.Count; j++)
                {
                    studentName = students.Rows[j]["StudentName"].ToString();

                    sistat = new PdfPCell(new Phrase(studentName, ffLeftReport));
                    sistat.Colspan = 3;
                    sistat.Border = 0;
                    studentListTable.AddCell(sistat);

                    currentHeight = currentHeight + 11;

                    if (currentHeight > pageBottom)
                    {
                        ct.AddElement(studentListTable);
                        ct.AddElement(new Paragraph("\n"));
                        ct.Go();

                        printPDFDocument.NewPage();
                        currentHeight = pdfTop;

                        studentListTable = new PdfPTable(3);

                        sistat = new PdfPCell(new Phrase(studentName, ffLeftReport));
                        sistat.Colspan = 3;
                        sistat.Border = 0;
                        studentListTable.AddCell(sistat);

                        currentHeight = currentHeight + 11;

                        ct = new ColumnText(pdfContentByte_Working);

                        ct.SetSimpleColumn(30, rect_Working.GetBottom(65), rect_Working.GetRight(30), rect_Working.GetTop(30));

                        p_pageContinued = new Paragraph("Continued from previous page", ffLeftReport);
                        p_pageContinued.Alignment = Element.ALIGN_CENTER;
                        ct.AddElement(new Paragraph(p_pageContinued));

                        ct.AddElement(new Paragraph("\n"));

                        currentHeight = currentHeight + 11;
                    }
                }

                ct.AddElement(studentListTable);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();

                BaseFont bfTimes = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
                PdfContentByte cb = pw_WorkingPDFDoc.DirectContent;
                BaseFont bfTimesBold = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, false);
                // started counts the paper statements produced.
                ++started;

                // Each printed statement ends with a page break, so the next contact starts at the
                // top of a page.
                printPDFDocument.NewPage();

            }
        }

        // The empty check uses the filtered per-student rows. The "." paragraph gives the document
        // content so it can be closed, since iTextSharp refuses to close a document with no pages.
        // The temporary file is then deleted, and the method returns without sending a file,
        // leaving only the alert.
        if (statementSelection.Rows.Count == 0)
        {
            string statementError = "<script language='javascript'>alert('No statements matched the selection criteria.'); </script>";
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", statementError, false);
            printPDFDocument.Add(new Paragraph("."));
            printPDFDocument.Close();

            FileInfo outputFII = new FileInfo(serverOutputTempFilePath_String);
            outputFII.Delete();

            return;
        }

        // Closing the document completes the PDF in the temporary file before it is streamed to
        // the browser.
        printPDFDocument.Close();

        FileInfo fi = new FileInfo(serverOutputTempFilePath_String);

        #endregion

        // On email runs, writes an HTML report of the selection settings and of the addresses
        // reached or not reached to the communication log.
        if (email)
        {
            string extSearch = "<b>From:  </b>" + ddl_grade_from.SelectedItem.Text +
                " <b>to: </b>" + ddl_grade_to.SelectedItem.Text;

            // Only the "NZ", "B" and "A" values add text after the label. Other include values
            // leave just "Include:".
            string incLogic = "<b>Include:  </b>";
            switch (rbl_Include_Value)
            {
                case "NZ":  //Nonzero activity
                    incLogic = incLogic + rbl_include.SelectedItem.Text;
                    break;
                case "B":  //Minimum balance
                    incLogic = incLogic + rbl_include.SelectedItem.Text + 
                        " - Minimum Balance:  " + txt_balance.Text + "; Minimum Balance (Reduced):  " + txt_balance_reduced.Text;
                    break;
                case "A":
                    incLogic = incLogic + rbl_include.SelectedItem.Text;
                    break;
            }

            string sentEmails = "";
            string unsentEmails = "";
            for (int i = 0; i < statementSelectionDistinct.Rows.Count; i++)
            {
                string sentEmailString = "";
                string unsentEmailString = "";
                string unsentEmailReason = "";

                string contactNameIndividual = statementSelectionDistinct.Rows[i]["ContactFullName"].ToString();
                string email1 = statementSelectionDistinct.Rows[i]["Email1"].ToString();
                string email2 = statementSelectionDistinct.Rows[i]["Email2"].ToString();
                string email3 = statementSelectionDistinct.Rows[i]["Email3"].ToString();
                string email4 = statementSelectionDistinct.Rows[i]["Email4"].ToString();
                string email5 = statementSelectionDistinct.Rows[i]["Email5"].ToString();
                string email6 = statementSelectionDistinct.Rows[i]["Email6"].ToString();
                string email7 = statementSelectionDistinct.Rows[i]["Email7"].ToString();
                string email8 = statementSelectionDistinct.Rows[i]["Email8"].ToString();
                bool emailSent1;
                bool emailSent2;
                bool emailSent3;
                bool emailSent4;
                bool emailSent5;
                bool emailSent6;
                bool emailSent7;
                bool emailSent8;

                // Only non-empty slots are listed. An address that failed validation was never
                // sent, so it appears among the unsent addresses with an empty reason. Reasons are
                // trimmed of their padding and joined without a separator.
                if (email1 != "")
                {
                    emailSent1 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent1"]);
                    if (emailSent1)
                    {
                        sentEmailString = sentEmailString + email1 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email1 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason1"].ToString().Trim();
                    }
                }

                if (email2 != "")
                {
                    emailSent2 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent2"]);
                    if (emailSent2)
                    {
                        sentEmailString = sentEmailString + email2 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email2 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason2"].ToString().Trim();
                    }
                }

                if (email3 != "")
                {
                    emailSent3 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent3"]);
                    if (emailSent3)
                    {
                        sentEmailString = sentEmailString + email3 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email3 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason3"].ToString().Trim();
                    }
                }

                if (email4 != "")
                {
                    emailSent4 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent4"]);
                    if (emailSent4)
                    {
                        sentEmailString = sentEmailString + email4 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email4 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason4"].ToString().Trim();
                    }
                }

                if (email5 != "")
                {
                    emailSent5 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent5"]);
                    if (emailSent5)
                    {
                        sentEmailString = sentEmailString + email5 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email5 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason5"].ToString().Trim();
                    }
                }

                if (email6 != "")
                {
                    emailSent6 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent6"]);
                    if (emailSent6)
                    {
                        sentEmailString = sentEmailString + email6 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email6 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason6"].ToString().Trim();
                    }
                }

                if (email7 != "")
                {
                    emailSent7 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent7"]);
                    if (emailSent7)
                    {
                        sentEmailString = sentEmailString + email7 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email7 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason7"].ToString().Trim();
                    }
                }

                if (email8 != "")
                {
                    emailSent8 = System.Convert.ToBoolean(statementSelectionDistinct.Rows[i]["EmailSent8"]);
                    if (emailSent8)
                    {
                        sentEmailString = sentEmailString + email8 + ";";
                    }
                    else
                    {
                        unsentEmailString = unsentEmailString + email8 + ";";
                        unsentEmailReason = unsentEmailReason + statementSelectionDistinct.Rows[i]["Reason8"].ToString().Trim();
                    }
                }

                if (sentEmailString != "")
                {
                    sentEmails = sentEmails + "<tr><td>" + contactNameIndividual + ": " + sentEmailString + "</td></tr>";
                }

                if (unsentEmailString != "")
                {
                    unsentEmails = unsentEmails + "<tr><td>" + contactNameIndividual + ": " + unsentEmailString +
                        " - Reason(s): " + unsentEmailReason + "</td></tr>";
                }
            }

            // The license number is padded to three digits, so "7" becomes "007", and the same
            // padded value is passed to the log writer with the school year and user name.
            string email_logging_report = 
                "<table><tr><td><b>" + schoolYear + " " + licName + "(" + licNumber.PadLeft(3, '0') + ") Organization Fee Statement Emails sent by user: </b>" + username + ". </td></tr>" +
                "<tr><td><b>Select By:  </b>" + rbl_select.SelectedItem.Text + "</td></tr>" +
                "<tr><td>" + extSearch + "</td></tr>" +
                "<tr><td><b>Billing End Date:  </b>" + queryBillingEndDate + "</td></tr>" +
                "<tr><td>" + incLogic + "</td></tr>" +
                "<tr><td><b>Sort By:  </b>" + rbl_sort.SelectedItem.Text + "</td></tr>" +
                "<tr><td><b>Form Height:  </b>" + rbl_form_height.SelectedItem.Text + "</td></tr>" +
                "<tr><td><b>Building:  </b>" + ddl_building.SelectedItem.Text + "</td></tr>" +
                "<tr><td><b>" + cb_inactive_students.Text + ":  </b>" + cb_inactive_students.Checked.ToString() + "</td></tr>" +
                "<tr><td><b>Fee Statement Message:  </b>" + txt_fee_notice_message.Text + "</td></tr>" +
                "<tr><td><b>From:  </b>" + emailFrom + "</td></tr>" +
                "<tr><td><b>Reply To Address:  </b>" + replyTo + "</td></tr>" +
                "<tr><td><b>Subject:  </b>" + subject + "</td></tr>" +
                "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + unsentEmails +
                "<tr><td><b>Listed names were emailed:  </b></td></tr>" + sentEmails +
                "</table>";

            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, licNumber.PadLeft(3, '0'), schoolYear,
                email_logging_report, 17, username);
        }

        // send the file to the client browser
        Response.Clear();
        // Sends the PDF as a file download named OrganizationStatement.pdf. The temporary file is
        // deleted after the flush, and Response.End then stops the rest of the page processing.
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(fi.FullName);
        Response.Flush();
        fi.Delete();  //remove the file from the server
        Response.End();

    }

}
