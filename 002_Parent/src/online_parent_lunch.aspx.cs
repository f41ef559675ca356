/*
 * Shows a logged-in contact's school lunch accounts: a family balance and combined family
 * transaction grid, and, for a student picked from a dropdown, that student's details, balance and
 * transaction grid, plus the deposit and payment links the contact may use. On the first request
 * Page_Load stores the language, school year, the contact's FamRefNum and the contact's linked
 * students in ViewState, and later handlers read these back. CheckAccess decides from the selected
 * student's building whether the lunch panels show at all. LoadContactsStudentsPaymentData picks
 * which account deposits credit and which payment options appear, while SetPageForStudent and
 * LoadFamilyLunchTransactions fill the two grids. The deposit buttons load a payment user control
 * into PaymentPlaceHolder, with hidden fields naming the paying contact and the credited account,
 * then open it through client script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using Telerik.Web.UI;
using System.Data;
using PrireTia;
using System.Drawing;

using MySql.Data.MySqlClient;

public partial class online_parent_lunch : System.Web.UI.Page
{
    /// <summary>
    /// Control fields matched by ID to the page markup. Several of them (lb_lanlalix, lb_caltelio,
    /// lb_payforit, lbl_famrefnum, lbl_famrefnum_data) are set hidden on every call to
    /// LoadContactsStudentsPaymentData, so their click handlers only run if that changes.
    /// </summary>
    protected progress ucProgress;
    protected RadAjaxManager RadAjaxManager1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_Payment_dialog;
    protected System.Web.UI.UpdatePanel update_panel_Payment;
    protected System.Web.UI.WebControls.Panel PaymentPlaceHolder;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.PlaceHolder ph_access_family;
    protected System.Web.UI.WebControls.Label lbl_family_balance;
    protected System.Web.UI.WebControls.Label lbl_family_balance_data;
    protected System.Web.UI.WebControls.Button btn_FamilyOnlineDeposit;
    protected System.Web.UI.WebControls.LinkButton lb_payschools_fam;
    protected System.Web.UI.WebControls.LinkButton lb_lanlalix;
    protected System.Web.UI.WebControls.LinkButton lb_caltelio;
    protected System.Web.UI.WebControls.HyperLink hl_lunch_payment_family;
    protected System.Web.UI.WebControls.Label lbl_famrefnum;
    protected System.Web.UI.WebControls.Label lbl_famrefnum_data;
    protected System.Web.UI.WebControls.Panel pnl_parent;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected RadGrid wgv_parent;
    protected System.Web.UI.WebControls.Button btn_PrintFamily;
    protected System.Web.UI.WebControls.PlaceHolder ph_no_access_family;
    protected System.Web.UI.WebControls.Panel pnl_no_access_family;
    protected System.Web.UI.WebControls.Label lbl_no_access_family;
    protected System.Web.UI.UpdatePanel update_panel_student_list;
    protected System.Web.UI.WebControls.Label lbl_StudentsWith;
    protected System.Web.UI.WebControls.DropDownList ddl_student_names;
    protected System.Web.UI.WebControls.Button btn_Print;
    protected System.Web.UI.WebControls.PlaceHolder ph_access_student;
    protected System.Web.UI.WebControls.Label lb_Name;
    protected System.Web.UI.WebControls.Label lbl_studentName;
    protected System.Web.UI.WebControls.Label lbl_studentID;
    protected System.Web.UI.WebControls.Label lb_Grade;
    protected System.Web.UI.WebControls.Label lbl_Stu_Grade;
    protected System.Web.UI.WebControls.Label lb_StuBirthDate;
    protected System.Web.UI.WebControls.Label lbl_BirthDate;
    protected System.Web.UI.WebControls.Label lbl_StudentBalance;
    protected System.Web.UI.WebControls.Label lbl_StudentBalanceData;
    protected System.Web.UI.WebControls.Button btn_StudentOnlineDeposit;
    protected System.Web.UI.WebControls.LinkButton lb_payschools_stu;
    protected System.Web.UI.WebControls.LinkButton lb_payforit;
    protected System.Web.UI.WebControls.HyperLink hl_lunch_payment_student;
    protected System.Web.UI.WebControls.Panel pnl_test;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected RadGrid wgv_StudentTrans;
    protected System.Web.UI.WebControls.PlaceHolder ph_no_access_student;
    protected System.Web.UI.WebControls.Panel pnl_no_access_student;
    protected System.Web.UI.WebControls.Label lbl_no_access_student;
    protected System.Web.UI.WebControls.LinkButton lbl_ManagePaymentMethods;
    protected System.Web.UI.WebControls.LinkButton lbl_ManageRecurring;
    protected System.Web.UI.WebControls.LinkButton lb_registration_dashboard;

    // Use ViewState instead of Session for language, considered secure from XSS
    public string parent_language
    {
        get
        {
            // A missing key yields null here, which the getter turns into an empty string, so
            // callers can compare against "en" or "es" without a null check.
            string stg_language = (string)ViewState["parent_language"];

            if (stg_language != null)
            {
                return stg_language;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            // Kept in the page's ViewState, so the value only survives postbacks of this same page
            // and must be set on the first request.
            ViewState["parent_language"] = value;
        }
    }

    // Use ViewState instead of Session for FamRefNum, considered secure from XSS
    public string pFamRefNum
    {
        get
        {
            // Read by every query builder in this page; it is empty until Page_Load sets it, and
            // an empty value would leave the WHERE clauses without a right-hand side.
            string stg_FamRefNum = (string)ViewState["FamRefNum"];

            if (stg_FamRefNum != null)
            {
                return stg_FamRefNum;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["FamRefNum"] = value;
        }
    }

    // Use ViewState instead of Session for the logged in user's list of students, considered secure from XSS
    public DataTable LunchstudentsOfParent
    {
        get
        {
            // Holds the rows from GetContactStuRefNums (StuRefNum, DbBuildingNumber, FamRefNum,
            // RecordType, HasLunchAccess). CheckAccess, LoadContactsStudentsPaymentData and the
            // family deposit handler filter it by StuRefNum to find the selected student's access
            // flags.
            DataTable stg_Lunchstudents = (DataTable)ViewState["LunchstudentsOfParent"];

            if (stg_Lunchstudents != null)
            {
                return stg_Lunchstudents;
            }
            else
            {
                return null;
            }
        }
        set
        {
            ViewState["LunchstudentsOfParent"] = value;
        }
    }

    public short school_year_as_of_fall
    {
        get
        {
            // Unboxes straight to short with no null check, so it relies on Page_Load having
            // stored the session year on the first request before any postback reads it.
            return (short)ViewState["school_year_as_of_fall"];
        }
        set
        {
            ViewState["school_year_as_of_fall"] = value;
        }
    }

    public string pPaySchoolsCategoryID
    {
        get
        {
            // Filled only when the external category row is enabled, and used by
            // lb_payschools_fam_Click and lb_payschools_stu_Click to build their redirect.
            string stg_pPaySchoolsCategoryID = (string)ViewState["pPaySchoolsCategoryID"];

            if (stg_pPaySchoolsCategoryID != null)
            {
                return stg_pPaySchoolsCategoryID;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pPaySchoolsCategoryID"] = value;
        }
    }

    protected void Page_PreInit(System.Object sender, System.EventArgs e)
    {
        // The master page can only be chosen during PreInit, before the control tree is built;
        // mobile requests get a separate master, and the deposit buttons are also kept hidden on
        // mobile.
        if (Common.DetermineMobile() == true)
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }


    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // All setup runs on the first request only; postbacks rely on ViewState and on the event
        // handlers below to refresh the panels.
        if (!Page.IsPostBack)
        {

            #region load_session

            // The language is stored before TranslateLanguage and the grid header handlers run,
            // because they read parent_language to decide whether to relabel controls.
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            // Set before LoadFamilyBalance and LoadFamilyLunchTransactions run below, since both
            // switch their data source on whether this year is before or after 2016.
            school_year_as_of_fall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // Must be set before GetContactStuRefNums, whose query embeds this number in three
            // places.
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();

            //Load entire list of students of contact, used for later checks to see if student is student of contact for access/security
            LunchstudentsOfParent = GetContactStuRefNums();

            // An empty list means the contact has no linked students under any of the three rules
            // in GetContactStuRefNums, and the request is redirected to NotAuth.aspx instead.
            if (LunchstudentsOfParent.Rows.Count > 0)
            {
                #region inject_student_names

                // The dropdown is bound from a second query that groups by StuRefNum, so a student
                // that appears in several access rows is listed once, ordered by last name.
                DataTable dt_Lunchstudents = LoadLunchStudents(LunchstudentsOfParent);

                ddl_student_names.DataTextField = "FullName";
                ddl_student_names.DataValueField = "StuRefNum";
                ddl_student_names.DataSource = dt_Lunchstudents;
                ddl_student_names.DataBind();

                // The first student is selected by default and drives the balance, deposit options
                // and student grid on first display.
                ddl_student_names.SelectedIndex = 0;
                string stg_School_Building_school_key = ddl_student_names.SelectedValue;

                // Runs before CheckAccess and SetPageForStudent; if LoadFamilyBalance hides
                // pnl_parent here, SetPageForStudent makes it visible again when access is
                // granted.
                LoadContactsStudentsPaymentData(stg_School_Building_school_key);

                LoadFamilyLunchTransactions(pFamRefNum);
                #endregion

                if (CheckAccess())
                {
                    SetPageForStudent(ddl_student_names.SelectedValue);
                }

                // determine if Recurring Payments Feature is on - if not remove that control

                MySqlConnection conn_onlinepayments = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                // Settings are loaded with id 0; when recurring payments are not allowed the
                // manage-recurring link is hidden, while the other management links stay as the
                // markup sets them.
                OnlinePayments.Classes.PaymentSetting opSetting = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(conn_onlinepayments, 0);
                if (Convert.ToBoolean(opSetting.AllowRecurringPayments) == false)
                {
                    lbl_ManageRecurring.Visible = false;
                }
            }
            else
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            #endregion

        }
    }

    // <summary>
    // Check security access for students associated with this contact
    // </summary>
    protected bool CheckAccess()
    {
        #region lunch_accesss

        // Builds a DataTable.Select filter such as "StuRefNum = 1234" against the student list
        // kept in ViewState; the first matching row supplies the building number.
        string stu_ref = ddl_student_names.SelectedValue;
        string f = "StuRefNum = " + stu_ref;
        DataRow[] dr_Access_rights = LunchstudentsOfParent.Select(f);

        // Reads IsLunchCheck from the first admin row for that building. Only this per-building
        // flag decides whether the access or the no-access placeholders are shown, for both the
        // student and the family sections together.
        bool has_access_to_building = Convert.ToBoolean( LantaVo.Parent.LoadAdminInfo(dr_Access_rights[0]["DbBuildingNumber"].ToString()).Rows[0]["IsLunchCheck"]);

        if (has_access_to_building)
        {
            ph_access_student.Visible = true;
            ph_no_access_student.Visible = false;
            ph_access_family.Visible = true;
            ph_no_access_family.Visible = false;
            
        }
        else
        {
            ph_access_student.Visible = false;
            ph_no_access_student.Visible = true;
            ph_access_family.Visible = false;
            ph_no_access_family.Visible = true;
        }

        // Callers use the result to decide whether to load the student view at all; when false,
        // only the no-access messages remain visible.
        return has_access_to_building;

        #endregion
    }

    // <summary>
    // Load student data and balnace into student info sidebar
    // </summary>
    protected void LoadContactsStudentsPaymentData(string StuRefNum)
    {
        bool has_lunch_access = false;

        // Takes the first access row for this student; when a student matched more than one rule
        // in GetContactStuRefNums, the first row's HasLunchAccess is the one used.
        has_lunch_access = Convert.ToBoolean(LunchstudentsOfParent.Select("StuRefNum = " +StuRefNum)[0]["HasLunchAccess"]);

        if (has_lunch_access)
        {
            #region if_has_lunch_access_get_fam_ref_num

            string StuContactRef = "StuContactRef";
            // get contacts lunch balance
            string str_sql_has_lunch_access = "SELECT FamRefNum FROM " + StuContactRef + " WHERE StuRefNum = " + StuRefNum + " AND RecordType = 7;";
            DataTable dt_searchresults2 = DataAccess.RunSqlQuerywithDataTable(str_sql_has_lunch_access);

            // Only an exact single match is used. With zero or several RecordType 7 rows, no
            // balance is loaded and no payment dialog is added on this path.
            if (dt_searchresults2.Rows.Count == 1)
            {


                string str_new_pFamRefNum = dt_searchresults2.Rows[0]["FamRefNum"].ToString();
                LoadFamilyBalance(str_new_pFamRefNum);
                // The logged-in family pays (customer) while the student's RecordType 7 family is
                // credited (deposit account), for example customer 500 paying into account 812.
                LoadOnlinePaymentDialog(pFamRefNum, str_new_pFamRefNum);
            }

            #endregion
        }
        else
        {
            // get contacts lunch balance
            LoadFamilyBalance(pFamRefNum);
            // Without lunch access the contact's own account is both the one shown and the one
            // credited.
            LoadOnlinePaymentDialog(pFamRefNum, pFamRefNum);
        }

        bool contactIsLunchContact = ContactIsLunchContact();

        // allow only to family lunch contact and students that have lunch access for that building
        btn_FamilyOnlineDeposit.Visible = false;
        // Both deposit buttons start hidden each time, so a student switch never leaves a button
        // from the previous student showing.
        btn_StudentOnlineDeposit.Visible = false;

        // Both checks use id 0. Deposits are offered only when online payments are enabled and
        // allowed for the selected year, and never on mobile.
        if ((OnlinePayments.ZENRETIXPayments.GetIsEnabled(0) && OnlinePayments.ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(0)))
        {
            // student is lunch contact or student has access
            if ((contactIsLunchContact || has_lunch_access))
            {
                // contact is responsible, student has access
                if (!Common.DetermineMobile())
                {
                    btn_FamilyOnlineDeposit.Visible = true;
                }

            }
            else// student doesn't have access
            {
                // A contact who is neither a RecordType 7 contact for any student nor has lunch
                // access to this student gets the per-student deposit button instead of the family
                // one.
                if (!Common.DetermineMobile())
                {
                    btn_StudentOnlineDeposit.Visible = true;
                }

            }
        }


        // Load External Payment Link or  URL
        hl_lunch_payment_family.Visible = false;
        hl_lunch_payment_student.Visible = false;

        // Admin settings for building "000" supply the external payment link; it is used only when
        // both the link text and the URL are non-empty.
        DataTable dt_admin_info = LantaVo.Parent.LoadAdminInfo("000");

        string stg_ExternalPaymentLink = dt_admin_info.Rows[0]["ParentLunchPaymentLinkText"].ToString();
        string stg_ExternalPaymentURL = dt_admin_info.Rows[0]["ParentLunchPaymentURL"].ToString();
        if (stg_ExternalPaymentLink != "" && stg_ExternalPaymentURL != "")
        {
            // student is lunch contact or student has access
            if ((contactIsLunchContact || has_lunch_access))
            {
                // contact is responsible, student has access
                hl_lunch_payment_family.Visible = true;
                // The suffix shows which account the external page is meant for; the family link
                // goes to contacts with family rights, the student link to all others.
                hl_lunch_payment_family.Text = stg_ExternalPaymentLink + " (Family Account)";
                hl_lunch_payment_family.NavigateUrl = stg_ExternalPaymentURL;
            }
            else// student doesn't have access
            {
                hl_lunch_payment_student.Visible = true;
                hl_lunch_payment_student.Text = stg_ExternalPaymentLink + " (Student Account)";
                hl_lunch_payment_student.NavigateUrl = stg_ExternalPaymentURL;
            }
        }

        // fifth varriation - payschools link

        bool IsEnabledPS = false;
        bool IsAllowStudentDeposits = false;
        string stg_Sql = "Payschools";
        // Reads one settings row from the Payschools table. Any failure in the query or
        // conversions is swallowed, which leaves both flags false and hides both category links
        // below.
        string stg_Query = "SELECT IsEnabled, CategoryID, IsAllowStudentDeposits FROM " + stg_Sql + ";";

        try
        {
            DataTable dt_Payschools = DataAccess.RunSqlQuerywithDataTable(stg_Query);

            if (dt_Payschools.Rows.Count > 0)
            {
                IsEnabledPS = Convert.ToBoolean(dt_Payschools.Rows[0]["IsEnabled"]);
                if (IsEnabledPS == true)
                {
                    // Hyphens are stripped from the category id before it is stored, so "AB-12" is
                    // kept as "AB12" for the redirect URL.
                    pPaySchoolsCategoryID = dt_Payschools.Rows[0]["CategoryID"].ToString().Replace("-", "");
                }
                IsAllowStudentDeposits = Convert.ToBoolean(dt_Payschools.Rows[0]["IsAllowStudentDeposits"]);
            }

        }
        catch
        {

        }

        // The family category link needs the setting enabled, family rights as for the deposit
        // button, and neither external link showing; an external link always takes precedence over
        // these category links.
        lb_payschools_fam.Visible = (IsEnabledPS && (contactIsLunchContact || has_lunch_access) && hl_lunch_payment_family.Visible == false && hl_lunch_payment_student.Visible == false); ;
        // The student category link ignores family rights and instead also needs
        // IsAllowStudentDeposits, so both category links can show together.
        lb_payschools_stu.Visible = (IsEnabledPS && IsAllowStudentDeposits && hl_lunch_payment_family.Visible == false && hl_lunch_payment_student.Visible == false);


        #region not_parent_function


        // These three links and the FamRefNum labels are hidden unconditionally on every load of
        // the payment data.
        lb_lanlalix.Visible = false;
        lb_caltelio.Visible = false;
        lb_payforit.Visible = false;

        lbl_famrefnum.Visible = false;
        lbl_famrefnum_data.Visible = false;


        // Get client number for customization
        long 
            testClientNumber = Lic_Specs.GetClientNumAsLong();

        #endregion

    }

    // <summary>
    // Get the student ref numbers for all students of logged in contact
    // </summary>
    protected DataTable GetContactStuRefNums()
    {

        // The students table name is resolved per school year through GetAYearTablename, so only
        // students present in that year's table are returned.
        string stg_SqlT = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRef = "StuContactRef";


        // Three rules pick the contact's students: any student where this family is the RecordType
        // 7 row; RecordType 1 rows for this family on students that have no RecordType 7 row at
        // all; and RecordType 1 rows for this family with HasLunchAccess = 1. DISTINCT covers all
        // five columns, so one student can yield several rows when it matches with different
        // record types.
        string stg_Query = "SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber , scr.FamRefNum , scr.RecordType , scr.HasLunchAccess FROM " + stg_SqlT + " s JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum WHERE (scr.RecordType = 7 AND scr.FamRefNum = " + pFamRefNum + ") OR (scr.StuRefNum NOT IN (SELECT StuRefNum FROM " + StuContactRef + " WHERE RecordType = 7) AND scr.RecordType = 1 AND scr.FamRefNum = " + pFamRefNum + ") OR (scr.RecordType = 1 AND scr.HasLunchAccess = 1 AND scr.FamRefNum = " + pFamRefNum + ");";
        DataTable dt_stu_refnums = DataAccess.RunSqlQuerywithDataTable(stg_Query);


        return dt_stu_refnums;
    }

    // <summary>
    // Check if contact is lunch contact and shoudld have to ability to make online payments
    // </summary>
    protected bool ContactIsLunchContact()
    {

        string stg_SqlT = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRef = "StuContactRef";

        // True when this family is the RecordType 7 contact for at least one student in this
        // year's table; GROUP BY collapses repeats so the count is per student.
        string stg_Query = "SELECT DISTINCT scr.StuRefNum , s.DbBuildingNumber FROM " + stg_SqlT + " s JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum WHERE (scr.RecordType = 7 AND scr.FamRefNum = " + pFamRefNum + ") GROUP BY scr.StuRefNum;";
        DataTable dt_stu_refnums = DataAccess.RunSqlQuerywithDataTable(stg_Query);

        return (dt_stu_refnums.Rows.Count > 0);
    }

    // <summary>
    // Load active students with lunch account
    // </summary>
    protected DataTable LoadLunchStudents(DataTable dt_stuNums)
    {
        // Builds a quoted IN list from the rows: with StuRefNums 101 and 205 the loop produces "(
        // '101','205' ) ". The closing parenthesis is only added on the last row, so an empty
        // table would leave the list unclosed; Page_Load calls this only when rows exist.
        string str_WhereClause = "( ";
        int int_num_records = dt_stuNums.Rows.Count;
        for (int i = 0; i < int_num_records; i++)
        {
            if (i == int_num_records - 1)
            {
                str_WhereClause = str_WhereClause + "'" + Convert.ToString(dt_stuNums.Rows[i]["StuRefNum"]) + "' ) ";
            }
            else
            {
                str_WhereClause = str_WhereClause + "'" + Convert.ToString(dt_stuNums.Rows[i]["StuRefNum"]) + "',";
            }

        }

        string stg_SqlT = SqlTableDefinitions.GetAYearTablename("Students");

        // Quotes are removed from last names before sorting, so a surname containing an apostrophe
        // sorts as if the apostrophe were not there; GROUP BY StuRefNum gives one dropdown entry
        // per student.
        string stg_Query = "SELECT StuRefNum , CONCAT(FirstName, ' ', LastName) AS FullName FROM " + stg_SqlT + " WHERE StuRefNum IN " + str_WhereClause + " GROUP BY StuRefNum ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(stg_Query);

        return dt_students;
    }

    // <summary>
    // Load selected students info
    // </summary>
    protected DataTable LoadLunchStudent(string str_StuRefNum)
    {
        string stg_SqlT = SqlTableDefinitions.GetAYearTablename("Students");
        string stg_SqlV = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string StuContactRef = "StuContactRef";
        
        // Returns one row per matching link for the selected student. The LEFT JOINs keep the
        // student even without a balance row or a matching contact link, in which case FamRefNum
        // becomes 0, HasLunchAccess becomes 'FALSE' and the balance becomes 0.00.
        // SetPageForStudent relies on FamRefNum being 0 to decide whether to show the student
        // balance.
        string stg_Query = "SELECT DISTINCT s.StudentID , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , IFNULL(scr.FamRefNum, 0) AS FamRefNum , CASE WHEN scr.HasLunchAccess IS NULL THEN 'FALSE' ELSE if (scr.HasLunchAccess, 'true', 'false') end as HasLunchAccess , scr.RecordType , CAST(IFNULL(slb.balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance FROM " + stg_SqlT + " s LEFT JOIN " + stg_SqlV + " slb ON s.StuRefNum = slb.StuRefNum LEFT JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum = " + pFamRefNum + " AND (scr.RecordType = 7 OR (scr.RecordType = 1 AND scr.HasLunchAccess = 1 AND scr.FamRefNum = " + pFamRefNum + ")) WHERE s.StuRefNum = " + str_StuRefNum + ";";
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(stg_Query);

        return dt_students;
    }

    // <summary>
    // Load balance for contact and all students
    // </summary>
    protected void LoadFamilyBalance(string in_famRefNum)
    {
        // The session's SQL year string is passed to the balance lookups along with a new
        // connection built from the shared connection string.
        string str_current_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();


        MySqlConnection mysql_conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // below 2016-17 level Data for display
        DataTable dt_family_balance = null;
        // Years before 2016 read a contact-level balance; 2016 and later read a family-level
        // balance through a different lookup.
        if (school_year_as_of_fall < 2016)
        {
            dt_family_balance = SelroTro.Lunch.GetContactLunchBalance(in_famRefNum, str_current_year, mysql_conn);
        }
        else
        {


            dt_family_balance = SelroTro.Lunch.GetFamilyLunchBalance(in_famRefNum, str_current_year, mysql_conn);


        }

        if (dt_family_balance.Rows.Count > 0)
        {
            // Only the first row's Balance is shown. For example, -3.5 is shown in red as "$
            // -3.50", while 0 is shown in black as "$ 0.00".
            double total_balance = Convert.ToDouble(dt_family_balance.Rows[0]["Balance"]);
            //set label red if amount is below 0
            if (total_balance < 0)
            {
                lbl_family_balance_data.ForeColor = Color.Red;
            }
            else
            {
                lbl_family_balance_data.ForeColor = Color.Black;
            }
            lbl_family_balance_data.Text = String.Format("$ {0:f2}", total_balance);
        }
        else
        {
            // With no balance row the whole family panel is hidden; SetPageForStudent sets it
            // visible again, so the order of these calls decides what the user sees.
            pnl_parent.Visible = false;
        }

    }

    // <summary>
    // Load "combined family" transactions - includes all transactions for all students with lunch access
    // </summary>
    protected void LoadFamilyLunchTransactions(string in_famRefNum)
    {
        // contact lunch transactions
        string ContactsTable = "Contacts";
        string ContactLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string LunchTransactionTypeDefsTable = "static_lunchtransactiontypes";
        
        string StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string StuContactRef = "StuContactRef";
        string MealPricesAlaCarteDefsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");


        // First part: the family's own contact transactions. Deleted rows are dropped unless their
        // type is 21 or 22, so those voided rows still show. Balance is a placeholder column
        // filled in by the loop below.
        string str_Query = "SELECT t.AutoSequenceID , 'Contact' AS TransactionTable , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE(t.TransactionDate) AS TransactionDateOrderBy , t.StuRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , x.LunchTransactionTypeDescription AS TransactionTypeDescription , t.POSLocation , t.IsPOSBeenProcessed , t.CheckNumber , t.LunchStatus , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , t.IsBeenDeleted , 0.0 AS Balance FROM " + ContactLunchTransactionsTable + " t JOIN " + ContactsTable + " c ON t.FamRefNum = c.FamRefNum LEFT JOIN " + StudentsTable + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " + LunchTransactionTypeDefsTable + " x ON x.LunchTransactionType = t.TransactionType WHERE t.FamRefNum = " + in_famRefNum + " AND (t.IsBeenDeleted = 0 OR t.TransactionType IN (21,22)) ";

        // Student Lunch Transactions for displays above 2015-16

        if (school_year_as_of_fall >= 2016)
        {

            // From 2016 on, the student transactions of every student whose RecordType 7 contact
            // is this family are appended, leaving out type 1. UNION (not UNION ALL) also drops
            // rows that are identical in every selected column.
            str_Query = str_Query + "UNION SELECT t.AutoSequenceID , 'Student' AS TransactionTable , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE(t.TransactionDate) AS TransactionDateOrderBy , t.StuRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , x.LunchTransactionTypeDescription AS TransactionTypeDescription , t.POSLocation , t.IsPOSBeenProcessed , t.CheckNumber , t.LunchStatus , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , t.IsBeenDeleted , 0.0 AS Balance FROM " + StudentLunchTransactionsTable + " t JOIN " + StudentsTable + " s ON t.StuRefNum = s.StuRefNum JOIN "+StuContactRef +" scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "+// Prime contact
                                    " JOIN Contacts c ON scr.FamRefNum = c.FamRefNum" +
                                    " LEFT JOIN " + LunchTransactionTypeDefsTable + " x ON x.LunchTransactionType = t.TransactionType" +
                                    " WHERE c.FamRefNum = " + in_famRefNum + " AND (t.IsBeenDeleted = 0 OR t.TransactionType IN (21,22)) AND t.TransactionType <> 1 ";

        }

        // Ascending order is required so the loop below can build a running balance from oldest to
        // newest; the display order is reversed afterwards.
        str_Query = str_Query + "ORDER BY TransactionDateOrderBy ASC, AutoSequenceID ASC;";

        DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(str_Query);

        // FOR LIST OF A La Carte item query care has to be take to have the proper math to find A La Carte Item based on meal time - 
        // that means that instead of the same quick find of "121" (TransactionType) = AlaCarteID + 121 (you have to subtract 1 for lunch items) -1 comes from the breakfast mealtime ID of 0 
        string query_ala_carte_breakfast = "SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName FROM " + StudentLunchTransactionsTable + " t LEFT JOIN " + MealPricesAlaCarteDefsTable + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 JOIN " + StuContactRef + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 "+ // Prime contact
        " WHERE t.TransactionType >= 120 AND t.TransactionType <= 180" +
                                                                        " AND scr.FamRefNum = " + in_famRefNum + ";";

        // Breakfast à la carte purchases are types 120 to 180, matched to item definitions as
        // AlaCarteID + 121 at MealTimeID 0, so item 3 is type 124; type 120 is labelled
        // Miscellaneous.
        DataTable dt_all_ala_carte_breakfast = DataAccess.RunSqlQuerywithDataTable(query_ala_carte_breakfast);

        // Lunch à la carte purchases are types 220 and above, matched as AlaCarteID + 221 at
        // MealTimeID 1, so item 3 is type 224; types 220 to 222 have fixed labels. The breakfast
        // and lunch ranges do not overlap, so at most one lookup matches a row.
        string query_ala_carte = "SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName FROM " + StudentLunchTransactionsTable + " t LEFT JOIN " + MealPricesAlaCarteDefsTable + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 JOIN " + StuContactRef + " scr ON t.StuRefNum = scr.StuRefNum AND scr.RecordType = 7 " +  // Prime contact
         " WHERE t.TransactionType >= 220 AND scr.FamRefNum = " + in_famRefNum + ";";
        DataTable dt_all_ala_carte = DataAccess.RunSqlQuerywithDataTable(query_ala_carte);

        // Clone copies only the schema. The IsBeenDeleted column type has to be changed while the
        // copy is still empty, because a DataColumn's type cannot be changed once the table has
        // data; ImportRow then converts each value to Boolean.
        DataTable dt_all_transactions_modified = dt_transactions.Clone();

        dt_all_transactions_modified.Columns["IsBeenDeleted"].DataType = typeof(Boolean);

      
        foreach (DataRow product in dt_transactions.Rows)
        {
            dt_all_transactions_modified.ImportRow(product);
            
        }

        // The running total is kept in whole hundredths. Stored amounts are integers, so 1000,
        // then -350, then a voided -200 give balances 10.00, 6.50, 6.50.
        int runningBalance = 0;

        for (int i = 0; i < dt_all_transactions_modified.Rows.Count; i++)
        {
            int AutoSequenceID = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["AutoSequenceID"]);
            int amount_of_transaction = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["Amount"]);
            // Lookups join the two à la carte tables back to this row by AutoSequenceID, so an
            // item name replaces the generic type description when one exists.
            string select_by_id = "AutoSequenceID = " + AutoSequenceID;

            DataRow[] ala_carte_row = dt_all_ala_carte_breakfast.Select(select_by_id);
            if (ala_carte_row.Length > 0)
            {
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = ala_carte_row[0]["ItemName"].ToString();
            }

            DataRow[] ala_row = dt_all_ala_carte.Select(select_by_id);
            if (ala_row.Length > 0)
            {
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = ala_row[0]["ItemName"].ToString();
            }

            // Update transaction description
            int int_transactiontypeId = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["TransactionType"]);
            string str_deposit_check_num = dt_all_transactions_modified.Rows[i]["CheckNumber"].ToString();
            string str_deposit_Status = dt_all_transactions_modified.Rows[i]["LunchStatus"].ToString();
            string str_transTable = dt_all_transactions_modified.Rows[i]["TransactionTable"].ToString();
            bool is_voided = Convert.ToBoolean(dt_all_transactions_modified.Rows[i]["IsBeenDeleted"]);
            
            // Types 0, 21, 22 and 23 get their description from BuildDepositLabel, which receives
            // whether the row came from the student table, whether the amount is negative, the
            // status, the check number and the void flag. LunchStatus is then blanked for those
            // rows.
            if (int_transactiontypeId == 0 || int_transactiontypeId == 21 || int_transactiontypeId == 22 || int_transactiontypeId == 23)
            {
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = SelroTro.Lunch.BuildDepositLabel((str_transTable == "Student"), int_transactiontypeId, (amount_of_transaction < 0), str_deposit_Status, str_deposit_check_num, is_voided);
                
                dt_all_transactions_modified.Rows[i]["LunchStatus"] = "";
            }

            // The row's Amount column is overwritten with the value divided by 100 and rounded
            // half away from zero, for example 1250 becomes 12.50.
            double d_transaction_amount = Math.Round((Convert.ToDouble(amount_of_transaction) / 100), 2, MidpointRounding.AwayFromZero);
            dt_all_transactions_modified.Rows[i]["Amount"] = d_transaction_amount;

            // balance only count non-voided transactions
            if (is_voided == false)
            {
                // Voided rows still get a Balance value, but it is the same balance carried over
                // from the previous row.
                runningBalance = runningBalance + amount_of_transaction;
            }

            double d_running_balance = Math.Round((Convert.ToDouble(runningBalance) / 100), 2, MidpointRounding.AwayFromZero);
            dt_all_transactions_modified.Rows[i]["Balance"] = d_running_balance;


        }

        //Create new table, so it keeps the same order
        DataView dv = dt_all_transactions_modified.DefaultView;
        //Specify sort expression
        dv.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC";

        // ToTable materialises the view in newest-first order, so the grid shows the latest
        // transaction on top while each row keeps the balance computed in date order.
        wgv_parent.DataSource = dv.ToTable(); ;
        wgv_parent.DataBind();

        // The main update panel is refreshed explicitly so the grid change reaches the browser on
        // partial postbacks.
        update_panel_main.Update();
    }

    // <summary>
    // Load selected students lunch transactions
    // </summary>
    protected DataTable LoadStudentLunchTransactions(string str_StuRefNum)
    {
        string stg_SqlT = SqlTableDefinitions.GetAYearTablename("Students");
        string MealPricesAlaCarteDefsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string StudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string LunchTransactionTypeDefsTable = "static_lunchtransactiontypes";

        // StuRefNum is cast to a signed integer. Meal types are paired into labels (101 and 102
        // become Student Breakfast, 201 and 202 become Student Lunch, and so on), and LunchStatus
        // is kept only for deposit and meal types. The WHERE clause drops types 2 to 14 and 20,
        // and drops deleted rows unless their type is 21 or 22.
        string str_Query = "SELECT CAST(t.StuRefNum AS SIGNED) AS StuRefNum, t.AutoSequenceID , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime , DATE(t.TransactionDate) AS TransactionDateOrderBy , CAST(t.Amount AS Decimal) AS Amount , t.TransactionType , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , (CASE WHEN t.TransactionType IN (101,102) THEN 'Student Breakfast' WHEN t.TransactionType IN (107,108) THEN 'Alt Breakfast 1' WHEN t.TransactionType IN (110,111) THEN 'Alt Breakfast 2' WHEN t.TransactionType IN (201,202) THEN 'Student Lunch' WHEN t.TransactionType IN (207,208) THEN 'Alt Lunch 1' WHEN t.TransactionType IN (210,211) THEN 'Alt Lunch 2' ELSE x.LunchTransactionTypeDescription END) AS TransactionTypeDescription , (CASE WHEN t.TransactionType IN (0,21,22,23,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatus , t.POSLocation , t.IsPOSBeenProcessed , t.PriceGroup , t.CheckNumber , DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , t.IsBeenDeleted , 0.0 AS Balance FROM " + StudentLunchTransactionsTable + " t JOIN " + stg_SqlT + " s ON t.StuRefNum = s.StuRefNum LEFT JOIN " + LunchTransactionTypeDefsTable + " x ON x.LunchTransactionType = t.TransactionType " +
             "WHERE t.StuRefNum = " + str_StuRefNum + " AND (t.IsBeenDeleted = 0 OR t.TransactionType IN (21,22)) AND (t.TransactionType IN (0,21,22,23) OR t.TransactionType NOT IN (2,3,4,5,6,7,8,9,10,11,12,13,14,20)) " +
             "ORDER BY TransactionDateOrderBy ASC, t.AutoSequenceID ASC;";
        DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(str_Query);

        // FOR LIST OF A La Carte item query care has to be take to have the proper math to find A La Carte Item based on meal time - 
        // that means that instead of the same quick find of "121" (TransactionType) = AlaCarteID + 121 (you have to subtract 1 for lunch items) -1 comes from the breakfast mealtime ID of 0    
        string query_ala_carte_breakfast = "SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName FROM " + StudentLunchTransactionsTable + " t LEFT JOIN " + MealPricesAlaCarteDefsTable + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.StuRefNum = " + str_StuRefNum + " AND t.IsBeenDeleted = 0;";

        DataTable dt_all_ala_carte_breakfast = DataAccess.RunSqlQuerywithDataTable(query_ala_carte_breakfast);

        string query_ala_carte = "SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName FROM " + StudentLunchTransactionsTable + " t LEFT JOIN " + MealPricesAlaCarteDefsTable + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 WHERE t.TransactionType >= 220 AND t.StuRefNum = " + str_StuRefNum + " AND t.IsBeenDeleted = 0;";
        DataTable dt_all_ala_carte = DataAccess.RunSqlQuerywithDataTable(query_ala_carte);

        DataTable dt_all_transactions_modified = dt_transactions.Clone();

        // Same order as the family grid: change the column type on the empty clone, then import
        // the rows.
        dt_all_transactions_modified.Columns["IsBeenDeleted"].DataType = typeof(Boolean);


        foreach (DataRow product in dt_transactions.Rows)
        {
            dt_all_transactions_modified.ImportRow(product);

        }

        int runningBalance = 0;


        for (int i = 0; i < dt_all_transactions_modified.Rows.Count; i++)
        {
            int AutoSequenceID = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["AutoSequenceID"]);
            // Amounts arrive as whole hundredths from CAST(... AS Decimal), so Convert.ToInt32
            // keeps them exact before the division by 100 below.
            int amount_of_transaction = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["Amount"]);
            string select_by_id = "AutoSequenceID = " + AutoSequenceID;

            DataRow[] ala_carte_row = dt_all_ala_carte_breakfast.Select(select_by_id);
            if (ala_carte_row.Length > 0)
            {
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = ala_carte_row[0]["ItemName"].ToString();
            }

            DataRow[] ala_row = dt_all_ala_carte.Select(select_by_id);
            if (ala_row.Length > 0)
            {
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = ala_row[0]["ItemName"].ToString();
            }

            // Update transaction description
            int int_transactiontypeId = Convert.ToInt32(dt_all_transactions_modified.Rows[i]["TransactionType"]);
            string str_deposit_check_num = dt_all_transactions_modified.Rows[i]["CheckNumber"].ToString();
            string str_deposit_Status = dt_all_transactions_modified.Rows[i]["LunchStatus"].ToString();
            bool is_voided = Convert.ToBoolean(dt_all_transactions_modified.Rows[i]["IsBeenDeleted"]);

            

            if (int_transactiontypeId == 0 || int_transactiontypeId == 21 || int_transactiontypeId == 22 || int_transactiontypeId == 23)
            {
                // Always reports a non-student-table row to BuildDepositLabel, even though every
                // row here comes from the student transactions table.
                dt_all_transactions_modified.Rows[i]["TransactionTypeDescription"] = SelroTro.Lunch.BuildDepositLabel(false, int_transactiontypeId, (amount_of_transaction < 0), str_deposit_Status, str_deposit_check_num, is_voided);
                
                dt_all_transactions_modified.Rows[i]["LunchStatus"] = "";

            }

            double d_transaction_amount = Math.Round((Convert.ToDouble(amount_of_transaction) / 100), 2, MidpointRounding.AwayFromZero);
            dt_all_transactions_modified.Rows[i]["Amount"] = d_transaction_amount;

            // balance only count non-voided transactions
            if (is_voided == false)
            {
                // Same running-balance rule as the family grid: voided rows are listed but left
                // out of the total.
                runningBalance = runningBalance + amount_of_transaction;
            }

            double d_running_balance = Math.Round((Convert.ToDouble(runningBalance) / 100), 2, MidpointRounding.AwayFromZero);
            dt_all_transactions_modified.Rows[i]["Balance"] = d_running_balance;


        }


        //Create new table, so it keeps the same order
        DataView dv = dt_all_transactions_modified.DefaultView;
        //Specify sort expression
        dv.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC";

        // Returns the newest-first copy; the caller binds it to wgv_StudentTrans.
        return dv.ToTable(); ;
        
    }

    // <summary>
    // Event item command of operations for a student
    // Student Displays
    // </summary>
    protected void wgv_student_ItemCommand(object sender, GridCommandEventArgs e)
    {
        // Data set through DataSource is not kept across postbacks, so the student grid is
        // reloaded before any command, including export, is handled.
        SetPageForStudent(ddl_student_names.SelectedValue);

        wgv_StudentTrans.MasterTableView.Rebind();

        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            // Excel and PDF exports differ only in UseItemStyles. IgnorePaging exports every row
            // rather than the current page, and each export returns at once so the other branch is
            // not run.
            wgv_StudentTrans.ExportSettings.ExportOnlyData = true;
            wgv_StudentTrans.ExportSettings.IgnorePaging = true;
            wgv_StudentTrans.ExportSettings.OpenInNewWindow = true;
            wgv_StudentTrans.ExportSettings.UseItemStyles = true;
            wgv_StudentTrans.MasterTableView.ExportToExcel();
            return;
        }

        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            wgv_StudentTrans.ExportSettings.ExportOnlyData = true;
            wgv_StudentTrans.ExportSettings.IgnorePaging = true;
            wgv_StudentTrans.ExportSettings.OpenInNewWindow = true;
            wgv_StudentTrans.ExportSettings.UseItemStyles = false;
            wgv_StudentTrans.MasterTableView.ExportToPdf();
            return;
        }
    }

    // <summary>
    // Event item command of operations for a Family
    // Family Display
    // </summary>
    protected void wgv_parent_ItemCommand(object sender, GridCommandEventArgs e)
    {
        // Reloads the family grid on every command for the same reason as the student grid; it
        // always uses the logged-in contact's FamRefNum.
        LoadFamilyLunchTransactions(pFamRefNum);

        wgv_parent.MasterTableView.Rebind();

        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            wgv_parent.ExportSettings.ExportOnlyData = true;
            wgv_parent.ExportSettings.IgnorePaging = true;
            wgv_parent.ExportSettings.OpenInNewWindow = true;
            wgv_parent.ExportSettings.UseItemStyles = true;
            wgv_parent.MasterTableView.ExportToExcel();
            return;

        }

        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            wgv_parent.ExportSettings.ExportOnlyData = true;
            wgv_parent.ExportSettings.IgnorePaging = true;
            wgv_parent.ExportSettings.OpenInNewWindow = true;
            wgv_parent.ExportSettings.UseItemStyles = false;
            wgv_parent.MasterTableView.ExportToPdf();
            return;
        }
    }

    // <summary>
    // Event item command of operations for a student
    // Student Displays
    // </summary>
    protected void wgv_student_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem dataBoundItem = (GridDataItem)e.Item;

            // The voided flag is read from the row's cb_deleted checkbox, so the grid template
            // must contain that control bound to IsBeenDeleted.
            bool voided = ((CheckBox)dataBoundItem.FindControl("cb_deleted")).Checked;

            Label lbl_amount = (Label)dataBoundItem.FindControl("lbl_amount");
            // The text is captured before it may be blanked below, so the red colour test still
            // uses the original amount.
            string stg_amount = lbl_amount.Text;

            Label lbl_balance = (Label)dataBoundItem.FindControl("lbl_balance");
            string stg_balance = lbl_balance.Text;

            // Hide amounts and balances that don't apply for breakfast / lunch purchases (TransactionTypes 2 - 14) and Payschools (TransactionType 20), since
            // those are OL transactions without a meaningful monetary value (monetary value will be updated later)
            Int16 int_TransactionType = Convert.ToInt16(((HiddenField)dataBoundItem.FindControl("hdn_transaction_typeCode")).Value);
            // Rows are blanked rather than hidden here; Int16 parsing means a type code outside
            // the short range would throw.
            if ((int_TransactionType >= 2 && int_TransactionType <= 14) || int_TransactionType == 20)
            {
                lbl_amount.Text = "";
                lbl_balance.Text = "";
            }


            // A negative value is detected by a minus sign in the rendered text, so the test
            // depends on how the markup formats Amount and Balance.
            if (stg_amount.Contains("-"))
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }

            if (stg_balance.Contains("-"))
            {
                lbl_balance.ForeColor = System.Drawing.Color.Red;
            }

            if (voided)
            {
                dataBoundItem.Font.Italic = true;
                // A voided row stays listed in italics without a balance, which matches the
                // running balance that skipped it.
                lbl_balance.Visible = false;
            }
        }


        //Translate those column headers

        if (e.Item is GridHeaderItem && parent_language != "en")
        {
            GridHeaderItem headerItem = e.Item as GridHeaderItem;

            // Only Spanish headers are supplied; any other non-English language keeps the markup's
            // headers.
            if (parent_language == "es") // Spanish
            {
                headerItem["TransactionDate"].Text = "Fecha";
                headerItem["TransactionTypeDescription"].Text = "Transacción";
                headerItem["Amount"].Text = "Cantidad";
                headerItem["Balance"].Text = "Saldo";
            }
        }

    }

    // <summary>
    // Event item command of operations for a Family
    // Family Display
    // </summary>
    protected void wgv_parent_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem dataBoundItem = (GridDataItem)e.Item;

            bool voided = ((CheckBox)dataBoundItem.FindControl("cb_deleted")).Checked;

            Label lbl_amount = (Label)dataBoundItem.FindControl("lbl_amount");
            string stg_amount = lbl_amount.Text;

            Label lbl_balance = (Label)dataBoundItem.FindControl("lbl_balance");
            string stg_balance = lbl_balance.Text;

            // Hide amounts and balances that don't apply for breakfast / lunch purchases (TransactionTypes 2 - 14, 17) and Payschools (TransactionType 20), since
            // those are OL transactions without a meaningful monetary value (monetary value will be updated later)
            int int_TransactionType = Convert.ToInt16(((TextBox)dataBoundItem.FindControl("txt_transaction_type_code")).Text);

            if (stg_amount.Contains("-"))
            {
                lbl_amount.ForeColor = System.Drawing.Color.Red;
            }

            if (stg_balance.Contains("-"))
            {
                lbl_balance.ForeColor = System.Drawing.Color.Red;
            }

            if (voided)
            {
                dataBoundItem.Font.Italic = true;
                lbl_balance.Visible = false;
            }

            // Because && binds tighter than ||, this reads as types 2 to 14, or 17, or 20; these
            // labels are hidden instead of blanked.
            if (int_TransactionType >= 2 && int_TransactionType <= 14 || int_TransactionType == 17 || int_TransactionType == 20)
            {
                lbl_amount.Visible = false;
                lbl_balance.Visible = false;
            }
        }


        //Translate those column headers

        if (e.Item is GridHeaderItem && parent_language != "en")
        {
            GridHeaderItem headerItem = e.Item as GridHeaderItem;

            if (parent_language == "es") // Spanish
            {
                headerItem["TransactionDate"].Text = "Fecha";
                headerItem["TransactionTypeDescription"].Text = "Transacción";
                // The family grid has an extra StudentName column, translated along with the
                // shared headers.
                headerItem["StudentName"].Text = "Estudiante";
                headerItem["Amount"].Text = "Cantidad";
                headerItem["Balance"].Text = "Saldo";
            }
        }

    }

    // <summary>
    // Sets the page when teh studetns list changes to a new student
    // </summary>
    protected void SetPageForStudent(string str_stu_ref)
    {


        // Uses only the first row returned; LoadLunchStudent always returns the student when the
        // StuRefNum exists, because its joins are LEFT JOINs.
        DataTable dt_lunch_students = LoadLunchStudent(str_stu_ref);

        lbl_studentName.Text = dt_lunch_students.Rows[0]["FullName"].ToString();
        lbl_studentID.Text = dt_lunch_students.Rows[0]["StudentID"].ToString();
        string str_fam_red_num = dt_lunch_students.Rows[0]["FamRefNum"].ToString();

        // HasLunchAccess comes back as the text 'true', 'false' or 'FALSE', and Convert.ToBoolean
        // parses it regardless of case.
        bool bool_has_lunch_access =  Convert.ToBoolean(dt_lunch_students.Rows[0]["HasLunchAccess"]);

        // A grade value of "98" is displayed as "Adult"; every other grade is shown as stored.
        if (dt_lunch_students.Rows[0]["Grade"].ToString() == "98")
        {
            lbl_Stu_Grade.Text = "Adult";
        }
        else
        {
            lbl_Stu_Grade.Text = dt_lunch_students.Rows[0]["Grade"].ToString();
        }
        lbl_BirthDate.Text = dt_lunch_students.Rows[0]["DateOfBirth"].ToString();

        string stg_student_balance = dt_lunch_students.Rows[0]["StudentBalance"].ToString();
        if (stg_student_balance == "")
        {
            stg_student_balance = "0.00";
        }

        if (Convert.ToDouble(stg_student_balance) < 0)
        {
            lbl_StudentBalanceData.ForeColor = Color.Red;
        }
        else
        {
            lbl_StudentBalanceData.ForeColor = Color.Black;
        }
        lbl_StudentBalanceData.Text = "$" + stg_student_balance;

        // If logged in contact has access
        // get transaction history for all students with lunch access
        if (bool_has_lunch_access)
        {
            DataTable dt_transactions = LoadStudentLunchTransactions("0");
            wgv_StudentTrans.DataSource = dt_transactions;
            wgv_StudentTrans.DataBind();
        }
        // If logged in contat is not prime contact only get history for students login has access to (based on building access)
        else
        {
            DataTable dt_transactions = LoadStudentLunchTransactions(str_stu_ref);
            wgv_StudentTrans.DataSource = dt_transactions;
            wgv_StudentTrans.DataBind();
        }

        // A FamRefNum of "0" means the student query found no qualifying contact link; only then
        // are the student balance labels and the sixth grid column shown.
        if (str_fam_red_num == "0")
        {
            lbl_StudentBalance.Visible = true;
            lbl_StudentBalanceData.Visible = true;
            wgv_StudentTrans.Columns[5].Visible = true;
        }
        else
        {
            lbl_StudentBalance.Visible = false;
            lbl_StudentBalanceData.Visible = false;
            wgv_StudentTrans.Columns[5].Visible = false;
        }

        // Re-shows the family panel that LoadFamilyBalance may have hidden.
        pnl_parent.Visible = true;

        update_panel_data.Update();
    }

    // <summary>
    // Reload student and family data when another student is selected
    // </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // When access is denied, CheckAccess has already switched to the no-access placeholders,
        // and the previous student's data is left in the hidden panels.
        if (CheckAccess())
        {
            SetPageForStudent(ddl_student_names.SelectedValue);
            // Runs after SetPageForStudent, so if the new student's family balance is missing,
            // pnl_parent ends up hidden.
            LoadContactsStudentsPaymentData(ddl_student_names.SelectedValue);            
            LoadFamilyLunchTransactions(pFamRefNum);
        }
        update_panel_data.Update();
    }

    // <summary>
    // Payschools integration
    // </summary>
    protected void lb_payschools_fam_Click(object sender, EventArgs e)
    {
        // Sends the family to the external category page, with the category id from
        // pPaySchoolsCategoryID and the contact's FamRefNum as the user id.
        Response.Redirect("http://www.payschools.com/cat.asp?id=" + pPaySchoolsCategoryID + "&userid=" + pFamRefNum + "");
    }

    // <summary>
    // Payschools integration
    // </summary>
    protected void lb_payschools_stu_Click(object sender, EventArgs e)
    {
        // The student variant prefixes the student number with "STU", for example student 1234
        // gives userid=STU1234.
        Response.Redirect("http://www.payschools.com/cat.asp?id=" + pPaySchoolsCategoryID + "&userid=STU" + ddl_student_names.SelectedValue + "");
    }

    // <summary>
    // Redirection for other integrated methods
    // </summary>
    protected void lb_lanlalix_Click(object sender, EventArgs e)
    {
        // Fixed external store redirect; its link is hidden by LoadContactsStudentsPaymentData on
        // every load of the payment data.
        Response.Redirect("https://store.district-a.example/php/mymgr.php?action=viewCart");
    }

    // <summary>
    // Redirection for other integrated methods
    // </summary>
    protected void lb_caltelio_Click(object sender, EventArgs e)
    {
        // Fixed external payment redirect, hidden in the same way as lb_lanlalix.
        Response.Redirect("https://payments.district-b.example/tek9.asp?pg=products&grp=2");
    }


    // <summary>
    // Redirection for other integrated methods
    // </summary>
    protected void lb_payforit_Click(object sender, EventArgs e)
    {
        // Fixed external redirect for lb_payforit, which is also hidden by
        // LoadContactsStudentsPaymentData.
        Response.Redirect("https://www.payforit.net");
    }





    /// <summary>
    /// Called only on the first request; label texts changed in code are kept in ViewState, so the
    /// Spanish wording persists across postbacks.
    /// </summary>
    protected void TranslateLanguage()
    {
        // Only Spanish is handled; any other language code leaves the markup's English text.
        if (parent_language == "es")// Spanish
        {
            // Contact Balance
            lbl_family_balance.Text = "Saldo actual: ";

            // Payscholls
            lb_payschools_fam.Text = "Hacer depósito en línea (cuenta familiar)";

            lb_lanlalix.Text = "Haga clic aquí para efectuar los pagos de almuerzo en nuestra tienda";

            // Student List Dropdown
            lbl_StudentsWith.Text = "Almuerzo los estudiantes:";

            // Student Info
            lb_Name.Text = "Estudiante: ";
            lb_Grade.Text = "Grado: ";
            lb_StuBirthDate.Text = "Fecha de nacimiento: ";

            // Trasnaction History
            lbl_StudentBalance.Text = "Balance de estudiante: ";
            lb_payschools_stu.Text = "Hacer depósito en línea (estudiante cuenta)";
            lb_payforit.Text = "Hacer pagos de almuerzo aquí";

           // Both no-access messages get the same text, because CheckAccess shows or hides the
           // family and student messages together.
           lbl_no_access_family.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
           lbl_no_access_student.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";




        }

    }

    // <summary>
    // Load modal popup for procesing online payments
    // </summary>
    public void LoadOnlinePaymentDialog(string customerFamRefNum, string depositAccountFamRefNum)
    {
        // Views
        string PopUpView = "controls/ZENRETIXOnlinePayments.ascx";
        // Render
        Control uc = this.LoadControl(PopUpView);

        // Behavior
        HiddenField hdn_DepositAccountFamRefNum = (HiddenField)uc.FindControl("hdn_DepositAccountFamRefNum");
        // The credited account and the paying contact are stored separately, so one family can pay
        // into another family's lunch account.
        hdn_DepositAccountFamRefNum.Value = depositAccountFamRefNum;

        HiddenField hdn_CustomerFamRefNum = (HiddenField)uc.FindControl("hdn_CustomerFamRefNum");
        hdn_CustomerFamRefNum.Value = customerFamRefNum;

        HiddenField hdn_PaymentType = (HiddenField)uc.FindControl("hdn_PaymentType");
        hdn_PaymentType.Value = "0";



        // A dynamically added control is not recreated on postback, so this copy exists only for
        // the request that loads it; the deposit click handlers clear the placeholder and add a
        // fresh one.
        PaymentPlaceHolder.Controls.Add(uc);

    }

    // <summary>
    // Create deposit for entire family account
    // </summary>
    protected void btn_FamilyOnlineDeposit_Click(object sender, EventArgs e)
    {

        // Controls and Tables 
        string ContactsTable = "Contacts";

        // Clear content of laceholder controls
        PaymentPlaceHolder.Controls.Clear();

        // Customize some fields

        DataTable dt_customer_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            "FROM " + ContactsTable + " c " +
            "WHERE c.FamRefNum = " + LantaVo.Parent.GetOnlineParentRefNum() + " "

            );
        // The payer's name is looked up fresh from the parent ref number; with no Contacts row it
        // stays empty.
        string contactName = String.Empty;
        if (dt_customer_info.Rows.Count > 0)
        {
            contactName = dt_customer_info.Rows[0]["ContactName"].ToString();
        }

        // Views
        string PageView = "online_parent_lunch.aspx";
        string PopUpView = "controls/ZENRETIXOnlinePayments.ascx";

        // Render
        Control uc = this.LoadControl(PopUpView);

        // Behavior
        string _yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        ((HiddenField)uc.FindControl("hdn_YearXXYY")).Value = _yearXXYY;
        ((HiddenField)uc.FindControl("hdn_FamilyName")).Value = contactName;

        HiddenField hdn_DepositAccountFamRefNum = (HiddenField)uc.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField hdn_CustomerFamRefNum = (HiddenField)uc.FindControl("hdn_CustomerFamRefNum");


        // Determine Prime School Contact -- used for family deposits
        string _stu_ref =ddl_student_names.SelectedValue;
        DataRow[] dr_Access_rights = LunchstudentsOfParent.Select("StuRefNum = " + _stu_ref);
        // Repeats the decision made in LoadContactsStudentsPaymentData: with lunch access,
        // deposits go to the student's RecordType 7 family and are paid by the logged-in contact.
        bool has_access_to_building = Convert.ToBoolean(dr_Access_rights[0]["HasLunchAccess"]);

        if (has_access_to_building)
        {
            string StuContactRef = "StuContactRef";

            // get contacts lunch balance
            string str_sql_has_lunch_access = "SELECT FamRefNum FROM " + StuContactRef + " WHERE StuRefNum = " + _stu_ref + " AND RecordType = 7;";
            DataTable dt_searchresults2 = DataAccess.RunSqlQuerywithDataTable(str_sql_has_lunch_access);

            // When there is not exactly one RecordType 7 row, neither hidden field is set here and
            // both keep whatever the control template holds.
            if (dt_searchresults2.Rows.Count == 1)
            {
                string zenretix_FamRefNum = dt_searchresults2.Rows[0]["FamRefNum"].ToString();
                hdn_DepositAccountFamRefNum.Value = zenretix_FamRefNum;
                hdn_CustomerFamRefNum.Value = pFamRefNum;
            }
        }
        else
        {
            hdn_DepositAccountFamRefNum.Value = pFamRefNum;
            hdn_CustomerFamRefNum.Value = pFamRefNum;
        }

        // Payment Type
        HiddenField hdn_PaymentType = (HiddenField)uc.FindControl("hdn_PaymentType");
        hdn_PaymentType.Value = "0";
        
        // Student Information
        HiddenField hdn_StuRefNum = (HiddenField)uc.FindControl("hdn_StuRefNum");                
        // An empty student number marks this as a family deposit rather than one for a single
        // student.
        hdn_StuRefNum.Value = string.Empty;

        // Calling Page (used for redirects and back buttons)
        HiddenField hdn_CallingPage = (HiddenField)uc.FindControl("hdn_CallingPage");
        // The control uses this page name for redirects and its back button.
        hdn_CallingPage.Value = PageView;

        PaymentPlaceHolder.Controls.Add(uc);
        // The payment panel is updated explicitly so the new control reaches the browser before
        // the script runs.
        update_panel_Payment.Update();

        // Display the pop up
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowContactChange", "<script language='javascript'>ShowDeposit();</script>", false);
    }

    // <summary>
    // Select the student account earlier and submit deposit
    // </summary>
    protected void btn_StudentOnlineDeposit_Click(object sender, EventArgs e)
    {

        // Controls and Tables 
        string ContactsTable = "Contacts";

        // Clear content of laceholder controls
        PaymentPlaceHolder.Controls.Clear();

        // Customize some fields
        DataTable dt_customer_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            "FROM " + ContactsTable + " c " +
            "WHERE c.FamRefNum = " + LantaVo.Parent.GetOnlineParentRefNum() + " "

            );
        string contactName = String.Empty;
        if (dt_customer_info.Rows.Count > 0)
        {
            contactName = dt_customer_info.Rows[0]["ContactName"].ToString();
        }

        // Views
        string PageView = "online_parent_lunch.aspx";
        string PopUpView = "controls/ZENRETIXOnlinePayments.ascx";

        // Render
        Control uc = this.LoadControl(PopUpView);

        // Behavior
        string _yearXXYY =  System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        ((HiddenField)uc.FindControl("hdn_YearXXYY")).Value = _yearXXYY;
        ((HiddenField)uc.FindControl("hdn_FamilyName")).Value = contactName;

        HiddenField _hdn_DepositAccountFamRefNum = (HiddenField)uc.FindControl("hdn_DepositAccountFamRefNum");
        HiddenField hdn_CustomerFamRefNum = (HiddenField)uc.FindControl("hdn_CustomerFamRefNum");

        // Student deposits always credit and charge the logged-in contact's own account, whatever
        // family the student belongs to.
        _hdn_DepositAccountFamRefNum.Value = LantaVo.Parent.GetOnlineParentRefNum();
        hdn_CustomerFamRefNum.Value = _hdn_DepositAccountFamRefNum.Value;

        // Student Information
        HiddenField hdn_StuRefNum = (HiddenField)uc.FindControl("hdn_StuRefNum");
        // The selected student's number is what tells this deposit apart from a family deposit.
        hdn_StuRefNum.Value = ddl_student_names.SelectedValue;

        // Payment Type
        HiddenField hdn_PaymentType = (HiddenField)uc.FindControl("hdn_PaymentType");
        hdn_PaymentType.Value = "0";
        
        // Calling Page (used for redirects and back buttons)
        HiddenField hdn_CallingPage = (HiddenField)uc.FindControl("hdn_CallingPage");
        hdn_CallingPage.Value = PageView;

        PaymentPlaceHolder.Controls.Add(uc);
        update_panel_Payment.Update();

        // Display the pop up
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowStudentChange", "<script language='javascript'>ShowDeposit(); </script>", false);
    }

}
