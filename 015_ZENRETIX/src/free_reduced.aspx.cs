/*
 * Estimates a household's free or reduced meal eligibility from its size and up to two earners'
 * pay, then applies the result to a chosen family's students. btn_calculate_Click reads the school
 * year's cutoffs from a local table. If that table has no row for the year, it refills it from a
 * JSON service. It scales the cutoffs by household size and pay frequency and leaves the outcome
 * in hidden fields. Only a successful calculation enables the contact list; picking a contact
 * loads its address and students. btn_dependants_Click then reads the hidden status to write each
 * selected student's lunch status, transaction rows and state reporting events. Page_Load and
 * btn_reset_Click both put the form into the same cleared state.
 */
using System;

using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrireTia;
using GalmeNia;
using PrinoTec;
using TelmeLio;
using SelroTro;
using DalmeVia;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Xml.XPath;


using BririVio;

using System.Web.Services;

using DormeRel.Sdk;
using MySql.Data.MySqlClient;

public partial class free_reduced : System.Web.UI.Page
{
    /// <summary>
    /// One school year's cutoff record as deserialized from the JSON service. btn_calculate_Click
    /// inserts these values with no column list, so the property order here must match the column
    /// order of the cutoffs table.
    /// </summary>
    public class LunchDetermCutoffs
    {
        public int SchoolYear { get; set; }
        /// <summary>
        /// The reduced-price base for a one-person household; the matching Delta is added once for
        /// each member beyond the first (see btn_calculate_Click).
        /// </summary>
        public int ReducedAnnualCutoff { get; set; }
        public int ReducedAnnualDelta { get; set; }
        /// <summary>
        /// The free-meal base and step, used the same way as the reduced pair above.
        /// </summary>
        public int FreeAnnualCutoff { get; set; }
        public int FreeAnnualDelta { get; set; }
    }

    /// <summary>
    /// Root object of the JSON reply. When Cutoffs is null the stored table is left untouched and
    /// the page shows its missing-guidelines message.
    /// </summary>
    public class LunchCollection
    {
        public List<LunchDetermCutoffs> Cutoffs { get; set; }
    }

    /// <summary>
    /// Runs setup only on the first request. Later postbacks keep the control state that the
    /// handlers below have set.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!Page.IsPostBack)
        {
            // Response.Redirect with a single argument ends the current response, so a user
            // lacking either privilege never reaches the form setup below.
            if (!CurrentUserSettings.GetCurrentUserPriv(9)) //Lunch view Parent Info
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            if (!CurrentUserSettings.GetCurrentUserPriv(12)) //Lunch Apply Balance Changes
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The household size starts at 4 and every pay field starts blank; btn_reset_Click
            // restores the same defaults.
            txt_household_size.Text = "4";
            txt_earner_1_weekly.Text = "";
            txt_earner_1_per_two_weeks.Text = "";
            txt_earner_1_twice_per_month.Text = "";
            txt_earner_1_monthly.Text = "";
            txt_earner_1_yearly.Text = "";
            txt_earner_2_weekly.Text = "";
            txt_earner_2_per_two_weeks.Text = "";
            txt_earner_2_twice_per_month.Text = "";
            txt_earner_2_monthly.Text = "";
            txt_earner_2_yearly.Text = "";
            // Nothing is selected on first load, so LoadContactInfo and LoadContactStudents return
            // without querying and only the contact list is bound.
            LoadContacts();
            LoadContactInfo();
            LoadContactStudents();
            // Contacts stay disabled until a calculation finds cutoffs, so no family can be picked
            // before hdn_new_status holds a status to apply.
            lbox_contacts.Enabled = false;
            btn_print.Enabled = false;
            lbl_calc_income.Visible = false;
            lbl_calc_income_data.Visible = false;
            lbl_eligible.Visible = false;
            lbl_eligible_data.Visible = false;
            pnl_contact.Visible = false;
            // These hidden fields carry the calculated result across postbacks to
            // btn_dependants_Click and btn_print_Click; the empty and "0" values mean no result
            // yet.
            hdn_new_status.Value = "";
            hdn_EligibilityStatus.Value = "";
            hdn_error_prone.Value = "0";

            string txt_find_box_id = txt_find.ClientID.ToString();
            string lbox_contacts_box_id = lbox_contacts.ClientID.ToString();

            // Each key-up calls the client-side ListBoxFind with the rendered IDs of the search
            // box and the list. ClientID is used because controls inside naming containers render
            // with IDs that differ from their server IDs.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_box_id + "' , '" + lbox_contacts_box_id + "');");
        }
    }

    /// <summary>
    /// Fills the contact list with every contact linked (RecordType 1) to at least one member
    /// student in this year's Students table. Grade 98 students and blank names are left out.
    /// DISTINCT keeps a contact with several students to a single entry.
    /// </summary>
    protected void LoadContacts()
    {
        string ContactsTableName = "Contacts";
        string StuContactRefTableName = "StuContactRef";
        // Only the Students table name depends on the school year; the contact and link tables are
        // used by their plain names.
        string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        //load contact names
        DataTable dtContacts = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName FROM " + ContactsTableName + " c JOIN " + StuContactRefTableName + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + StudentsTableName + " s ON s.StuRefNum = sc.StuRefNum WHERE c.LastName <> '' AND c.FirstName <> '' AND s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND s.IsMember = 1 AND sc.RecordType = 1 ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;");

        //bind the contact names
        lbox_contacts.DataTextField = "ContactName";
        // Rows arrive sorted by last name with apostrophes stripped, so O'Neil sorts as ONeil. The
        // list item value is FamRefNum, which the other handlers parse back into a number.
        lbox_contacts.DataValueField = "FamRefNum";
        lbox_contacts.DataSource = dtContacts;
        lbox_contacts.DataBind();
    }

    /// <summary>
    /// Shows the selected contact's name and address, and does nothing when no contact is selected.
    /// Rows[0] is read directly, so the selected FamRefNum must have a row in Contacts.
    /// </summary>
    protected void LoadContactInfo()
    {
        if(lbox_contacts.Items.Count > 0 && lbox_contacts.SelectedIndex >= 0)
        {
            string ContactsTableName = "Contacts";
            long nFamRefNum = 0;
            long.TryParse(lbox_contacts.SelectedValue, out nFamRefNum);
            // The selected value goes through a long and back, so the query receives only the
            // number's digits, or 0 when parsing fails.
            string MySQLID = nFamRefNum.ToString();

            //load contact name
            DataTable dtContactInfo = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(FirstName, ' ', LastName) AS ContactName , Address , Address2 , CONCAT(IFNULL(City, ''), ', ', IFNULL(State, ''), '  ', IFNULL(Zip, '')) AS CSZ FROM " + ContactsTableName + " WHERE FamRefNum = " + MySQLID + ";");

            lbl_contact_name.Text = dtContactInfo.Rows[0]["ContactName"].ToString();
            lbl_address.Text = dtContactInfo.Rows[0]["Address"].ToString();
            lbl_address2.Text = dtContactInfo.Rows[0]["Address2"].ToString();
            // CSZ is built in SQL as "City, State  Zip", with a null part becoming an empty
            // string; for example a missing Zip still yields "City, State  ".
            lbl_CSZ.Text = dtContactInfo.Rows[0]["CSZ"].ToString();
        }
    }

    /// <summary>
    /// Lists the selected family's member students linked with RecordType 1 or 7, grade 98
    /// excluded, highest grade first. Each name carries its current lunch status letter. The LEFT
    /// JOIN with IFNULL shows 'P' for a student with no StudentLunch row.
    /// </summary>
    protected void LoadContactStudents()
    {
        if(lbox_contacts.Items.Count > 0 && lbox_contacts.SelectedIndex >= 0)
        {
            long nFamRefNum = 0;
            long.TryParse(lbox_contacts.SelectedValue, out nFamRefNum);
            string MyqlFamRef = nFamRefNum.ToString();
            string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string StudentLunchTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string StuContactRefTableName = "StuContactRef";

            //load contact students
            DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' - ', IFNULL(sl.LunchStatus, 'P')) AS StudentName FROM " + StudentsTableName + " s JOIN " + StuContactRefTableName + " scf ON s.StuRefNum = scf.StuRefNum LEFT JOIN " + StudentLunchTableName + " sl ON s.StuRefNum = sl.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND scf.FamRefNum = " + MyqlFamRef + " AND s.Grade <> 98 AND s.IsMember = 1 AND scf.RecordType IN (1,7) ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            //bind the student names
            lbox_students.DataTextField = "StudentName";
            // The item value is StuRefNum; btn_dependants_Click converts it with Convert.ToInt64
            // for each selected item.
            lbox_students.DataValueField = "StuRefNum";
            lbox_students.DataSource = dtStudents;
            lbox_students.DataBind();

            //enable/disable controls and make selections
            if (dtStudents.Rows.Count > 0)
            {
                // Every student starts selected, so applying a status covers the whole family
                // unless staff deselect some.
                foreach (ListItem li in lbox_students.Items)
                {
                    li.Selected = true;
                }
                // The date fields, their picker buttons and the apply button are enabled only when
                // the family has students. With none, these controls keep whatever state they had
                // before.
                txt_determination_date.Enabled = true;
                txt_status_effective_date.Enabled = true;
                img_btn1.Enabled = true;
                img_btn2.Enabled = true;
                btn_dependants.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Reloads the address and student list for the new selection. Print is enabled only while a
    /// contact is selected.
    /// </summary>
    protected void lbox_contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadContactInfo();
        LoadContactStudents();

        if (lbox_contacts.SelectedIndex >= 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            // LoadContactStudents returns early when nothing is selected, so the previous family's
            // students must be cleared here or they would stay listed.
            lbox_students.Items.Clear();

            lbl_contact_name.Text = "";
            lbl_address.Text = "";
            lbl_address2.Text = "";
            lbl_CSZ.Text = "";
            btn_print.Enabled = false;
            btn_dependants.Enabled = false;
        }
    }

    /// <summary>
    /// Keeps the apply button and date inputs usable only while at least one student is selected.
    /// In a multi-select list, SelectedIndex is -1 when none are selected.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lbox_students.SelectedIndex >= 0)
        {
            txt_determination_date.Enabled = true;
            txt_status_effective_date.Enabled = true;
            img_btn1.Enabled = true;
            img_btn2.Enabled = true;
            btn_dependants.Enabled = true;
        }
        else
        {
            txt_determination_date.Enabled = false;
            txt_status_effective_date.Enabled = false;
            img_btn1.Enabled = false;
            img_btn2.Enabled = false;
            btn_dependants.Enabled = false;
        }
    }

    /// <summary>
    /// Stores the family reference, the eligibility letter (F, R or D from btn_calculate_Click) and
    /// the effective date under session keys. This handler produces no output itself.
    /// </summary>
    protected void btn_print_Click(object sender, EventArgs e)
    {
        Session["Eligibility_FamRef"] = lbox_contacts.SelectedValue;
        Session["Eligibility_Status"] = hdn_EligibilityStatus.Value;
        Session["Eligibility_Eff_Date"] = txt_status_effective_date.Text;
    }

    /// <summary>
    /// Returns the form to its Page_Load state and also hides the error-prone notice. The contact
    /// and student list items are left as they are.
    /// </summary>
    protected void btn_reset_Click(object sender, System.EventArgs e)
    {
        txt_household_size.Text = "4";
        txt_earner_1_monthly.Text = "";
        txt_earner_1_per_two_weeks.Text = "";
        txt_earner_1_weekly.Text = "";
        txt_earner_1_yearly.Text = "";
        txt_earner_1_twice_per_month.Text = "";
        txt_earner_2_monthly.Text = "";
        txt_earner_2_per_two_weeks.Text = "";
        txt_earner_2_weekly.Text = "";
        txt_earner_2_yearly.Text = "";
        txt_earner_2_twice_per_month.Text = "";
        lbl_calc_income_data.Text = "";
        lbl_calc_income.Visible = false;
        lbl_calc_income_data.Visible = false;
        lbl_eligible_data.Text = "";
        lbl_eligible.Visible = false;
        lbl_eligible_data.Visible = false;
        lbox_contacts.Enabled = false;
        pnl_contact.Visible = false;
        btn_print.Enabled = false;
        hdn_new_status.Value = "";
        hdn_EligibilityStatus.Value = "";
        // Putting "0" back matters because btn_calculate_Click only ever sets this field to "1".
        // Without this reset, an earlier flag would carry into the next apply.
        hdn_error_prone.Value = "0";
        lbl_error_prone.Text = "";
        lbl_error_prone.ForeColor = System.Drawing.Color.Black;
        ph_error_prone.Visible = false;
    }

    /// <summary>
    /// Applies the calculated status to every selected student. For each one it changes the stored
    /// lunch status, inserts a detail row at once, queues a transaction row that points to that
    /// detail and raises a state event. It then runs all queued transaction inserts in one call.
    /// </summary>
    protected void btn_dependants_Click(object sender, EventArgs e)
    {
        string StudentLunchTransactionsTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string StudentLunchTransactionsDetailTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");

        // The user name is read from the user object kept in session, which must be present. The
        // escaped copy is used inside SQL text, and the raw name is passed to the status-change
        // and event calls.
        string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string sqlUserName = MySqlHelper.EscapeString(UserName ?? "");
        string new_status = hdn_new_status.Value;

        string sqlEffectiveDate = txt_status_effective_date.Text;
        // The effective date goes to Lunch.StudentLunchStatusChange. The determination date,
        // reformatted and escaped, becomes each transaction's TransactionDate.
        sqlEffectiveDate = Common_thread_safe.ReformatDateForMySQL(sqlEffectiveDate);

        string sqlDeterminationDate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_determination_date.Text) ?? "");

        int nTransactionType = 0;
        string strLunchStatus = "";
        // Maps the hidden status word: Free gives type 4 and "F", Reduced gives 5 and "R", and
        // Denied gives 6 and "P". Any other value, such as the empty string left by a reset, keeps
        // type 0 and an empty status.
        if(new_status == "Free")
        {
            nTransactionType = 4;
            strLunchStatus = "F";
        }
        else if(new_status == "Reduced")
        {
            nTransactionType = 5;
            strLunchStatus = "R";
        }
        else if(new_status == "Denied")
        {
            nTransactionType = 6;
            strLunchStatus = "P";
        }

        // Every detail row is recorded as approved on income or household size. ErrorProne is 1
        // only when btn_calculate_Click flagged the result as within $1200 of its annual cutoff.
        int nApprovedBasedOnIncomeAndOrHouseholdSize = 1; //true
        int nErrorProne = 0; //false.
        if (hdn_error_prone.Value == "1") { nErrorProne = 1; /*set to true*/ }

        string sqlTrans = "";
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            if (lbox_students.Items[i].Selected == true)
            {
                // The value comes from the StuRefNum binding; Convert.ToInt64 throws
                // FormatException on any non-numeric text.
                long nStuRefNum = Convert.ToInt64(lbox_students.Items[i].Value);

                //update student's status in student lunch table
                Lunch.StudentLunchStatusChange(nStuRefNum, strLunchStatus, sqlEffectiveDate, UserName);

                // The detail row is inserted on its own first, because its identity value is
                // needed for the DetailID column of the transaction row built next. POSLocation
                // holds the user name.
                int nDetailID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + StudentLunchTransactionsDetailTableName + " (ApprovedBasedOnIncomeAndOrHouseholdSize, ErrorProne, POSLocation, UpdateDate)  VALUES (" + nApprovedBasedOnIncomeAndOrHouseholdSize.ToString() + ", " + nErrorProne.ToString() + ", '" + sqlUserName + "', Now());");
                // Transaction rows are only appended here; they run together after the loop. Each
                // row's DetailID points to the detail row inserted just above it for the same
                // student.
                sqlTrans += "INSERT INTO " + StudentLunchTransactionsTableName + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) VALUES(" + nStuRefNum.ToString() + ", '" + sqlDeterminationDate + "', 0, " + nTransactionType.ToString() + ", '" + strLunchStatus + "', 0, '" + sqlUserName + "', 0, 0, 0, NULL, " + nDetailID.ToString() + ", Now());";

                // State reporting depends on the licensed state. For "IA", a SIF change event is
                // queued if the student qualifies. Otherwise, when IsRalvoBexState is true, a
                // real-time event is logged for qualifying students.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    //SIF transaction
                    if (Common.IsInterestingSifStudent(nStuRefNum.ToString()))
                    {
                        Common.Insert_SIF_Event(nStuRefNum.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Determine Free Reduced Status");
                    }
                }
                else if(Common.IsRalvoBexState())
                {
                    short nSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // Builds the two-digit year pair for the school year and the next one. For
                    // example, nSchoolYear % 100 = 7 gives "0708".
                    string k12id = String.Format("{0:00}{1:00}", nSchoolYear % 100, (nSchoolYear+1) % 100);
                    MySqlConnection myconn = new MySqlConnection(DataAccess.ConnectionString());
                    string strState = Lic_Specs.CurrentBuildingSpecs().lic_State;

                    if (Common_thread_safe.IsInterestingRalvoBexStudent(nStuRefNum.ToString(), k12id))
                    {
                        // The state ID is looked up through this connection and sent with the
                        // reference number in the UPDATE event.
                        string strStateIdNumber = DalmeVia.Utilities.GetStateIdFromRefNum(myconn, nStuRefNum.ToString(), k12id, strState);
                        RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myconn, Constants.DSChangeType.UPDATE, Constants.DSKeyType.StudentExpanded, true, strStateIdNumber, nStuRefNum.ToString(), UserName, k12id, "Student Data - Determine Free & Reduced: ");
                    }
                }
            }
        }
        // When no student was selected, the queue is empty and no transaction call is made.
        if(sqlTrans != "") { DataAccess.RunNonQueryTransaction(sqlTrans); }

        // The same alert is registered whatever the number of students updated, including none.
        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "StatusChange", "<script language='javascript'>alert('The Student(s) statuses and transactions (if necessary) have been updated.'); </script>", false);
    }

    /// <summary>
    /// Computes eligibility from household size and the ten pay fields. It loads the cutoffs,
    /// derives per-period limits, picks a comparison mode and compares the income sum. It then sets
    /// the labels, the hidden status fields and the enabled state of the contact list.
    /// </summary>
    protected void btn_calculate_Click(object sender, EventArgs e)
    {
        // Builds today's date as M/D/YYYY without zero padding; for example, month 3 and day 5
        // start the text "3/5/". Both date fields get this value.
        string effective_date = "" + DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year + "";
        txt_status_effective_date.Text = effective_date;
        txt_determination_date.Text = effective_date;

        // Contacts are disabled and the panel hidden until the outcome is known. They are
        // re-enabled below only when cutoffs exist.
        lbox_contacts.Enabled = false;
        pnl_contact.Visible = false;

        // The school year comes from session; Convert.ToInt16 turns a null session value into 0.
        short nSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string sqlLunchConfig = "static_lunchdeterminationcutoffs";
        // One row per school year is expected, and only Rows[0] is read.
        DataTable dtLUNCONFIG = DataAccess.RunSqlQuerywithDataTable("SELECT ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta FROM " + sqlLunchConfig + " WHERE SchoolYear = " + nSchoolYear.ToString() + ";");

        //Check to see if we have the lunch cutoffs in our database.
        //If not, pull the data from the rest api and run the query again.
        if (dtLUNCONFIG.Rows.Count == 0)
        {
            //call api
            LunchCollection TMP = RESTAPI_Common.RestAPIRequestJson<LunchCollection>("http://resources.vendor.example/LunchCuts/LunchCutoffs.json");

            // The refill deletes the cutoffs for every year, inserts every entry from the service
            // and queries again. If the service list has no entry for this year, the table still
            // returns no rows and the message branch below runs.
            if (TMP.Cutoffs != null)
            {
                //truncate table
                DataAccess.RunNonQueryTransaction("DELETE FROM " + sqlLunchConfig + ";");

                //insert into table
                for (int i = 0; i < TMP.Cutoffs.Count; i++)
                {
                    // VALUES has no column list, so each entry's fields land in the table's column
                    // order: year, reduced base, reduced step, free base, free step.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + sqlLunchConfig + " VALUES (" + TMP.Cutoffs[i].SchoolYear + ", " + TMP.Cutoffs[i].ReducedAnnualCutoff + ", " + TMP.Cutoffs[i].ReducedAnnualDelta + ", " + TMP.Cutoffs[i].FreeAnnualCutoff + ", " + TMP.Cutoffs[i].FreeAnnualDelta + ");");
                }

                //re-run query
                //re-assign the variables above
                dtLUNCONFIG = DataAccess.RunSqlQuerywithDataTable("SELECT ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta FROM " + sqlLunchConfig + " WHERE SchoolYear = " + nSchoolYear.ToString() + ";");
            }
        }

        //variables starting at 0 mean "field does not exist"
        int cutoff_ann_1 = 0;
        int cutoff_ann_1_delta = 0;
        int cutoff_ann_2 = 0;
        int cutoff_ann_2_delta = 0;

        // The whole calculation runs only when this year's cutoffs exist; otherwise the else
        // branch shows the guidelines message.
        if (dtLUNCONFIG.Rows.Count > 0)
        {
            cutoff_ann_1 = Convert.ToInt32(dtLUNCONFIG.Rows[0]["ReducedAnnualCutoff"]);
            cutoff_ann_1_delta = Convert.ToInt32(dtLUNCONFIG.Rows[0]["ReducedAnnualDelta"]);
            cutoff_ann_2 = Convert.ToInt32(dtLUNCONFIG.Rows[0]["FreeAnnualCutoff"]);
            cutoff_ann_2_delta = Convert.ToInt32(dtLUNCONFIG.Rows[0]["FreeAnnualDelta"]);

            string input_household_size = txt_household_size.Text;
            // A blank field counts as 0. Convert.ToInt16 throws on text that is not a whole number
            // or on values above 32767.
            if (input_household_size.Trim() == "") { input_household_size = "0"; }
            int nInputHouseholdSize = Convert.ToInt16(input_household_size);

            string input_earner_1_per_two_weeks = txt_earner_1_per_two_weeks.Text;
            if (input_earner_1_per_two_weeks.Trim() == "") { input_earner_1_per_two_weeks = "0"; }
            double nInput_earner_1_per_two_weeks = Convert.ToDouble(input_earner_1_per_two_weeks);

            string input_earner_1_monthly = txt_earner_1_monthly.Text;
            if (input_earner_1_monthly.Trim() == "") { input_earner_1_monthly = "0"; }
            double nInput_earner_1_monthly = Convert.ToDouble(input_earner_1_monthly);

            string input_earner_1_yearly = txt_earner_1_yearly.Text;
            if (input_earner_1_yearly.Trim() == "") { input_earner_1_yearly = "0"; }
            double nInput_earner_1_yearly = Convert.ToDouble(input_earner_1_yearly);

            string input_earner_1_twice_per_month = txt_earner_1_twice_per_month.Text;
            if (input_earner_1_twice_per_month.Trim() == "") { input_earner_1_twice_per_month = "0"; }
            double nInput_earner_1_twice_per_month = Convert.ToDouble(input_earner_1_twice_per_month);

            string input_earner_1_weekly = txt_earner_1_weekly.Text;
            if (input_earner_1_weekly.Trim() == "") { input_earner_1_weekly = "0"; }
            double nInput_earner_1_weekly = Convert.ToDouble(input_earner_1_weekly);


            string input_earner_2_per_two_weeks = txt_earner_2_per_two_weeks.Text;
            if (input_earner_2_per_two_weeks.Trim() == "") { input_earner_2_per_two_weeks = "0"; }
            double nInput_earner_2_per_two_weeks = Convert.ToDouble(input_earner_2_per_two_weeks);

            string input_earner_2_monthly = txt_earner_2_monthly.Text;
            if (input_earner_2_monthly.Trim() == "") { input_earner_2_monthly = "0"; }
            double nInput_earner_2_monthly = Convert.ToDouble(input_earner_2_monthly);

            string input_earner_2_yearly = txt_earner_2_yearly.Text;
            if (input_earner_2_yearly.Trim() == "") { input_earner_2_yearly = "0"; }
            double nInput_earner_2_yearly = Convert.ToDouble(input_earner_2_yearly);

            string input_earner_2_twice_per_month = txt_earner_2_twice_per_month.Text;
            if (input_earner_2_twice_per_month.Trim() == "") { input_earner_2_twice_per_month = "0"; }
            double nInput_earner_2_twice_per_month = Convert.ToDouble(input_earner_2_twice_per_month);

            string input_earner_2_weekly = txt_earner_2_weekly.Text;
            if (input_earner_2_weekly.Trim() == "") { input_earner_2_weekly = "0"; }
            double nInput_earner_2_weekly = Convert.ToDouble(input_earner_2_weekly);


            // This is the number of members beyond the first. A size of 4 gives 3, while a blank
            // size gives -1, which subtracts one step from the base.
            int court_house_extrahouse = nInputHouseholdSize - 1;

            // For example, ReducedAnnualCutoff 20000, ReducedAnnualDelta 5000 and a household of 4
            // give 20000 + 5000 * 3 = 35000.
            int calc_ann_1 = cutoff_ann_1 + (cutoff_ann_1_delta * court_house_extrahouse);
            // For school year 2016 with seven or more members, a fixed base and step replace the
            // table formula. For example, size 9 gives the base plus two steps.
            if (nSchoolYear == 2016 && nInputHouseholdSize >= 7)
            {
                //the calcuation above breaks at this point.  added after the ann_1 vars above.
                calc_ann_1 = 67951 + (7696 * (nInputHouseholdSize - 7));
            }

            int ann_1_frp = calc_ann_1;

            // Per-period reduced limits are rounded up. With 35000: ÷12 gives 2917 (used for
            // monthly), ÷24 gives 1459 (twice a month), ÷26 gives 1347 (every two weeks) and ÷52
            // gives 674 (weekly).
            int ann_1_p = (Convert.ToInt32(Math.Ceiling(ann_1_frp / 12.00)));
            int ann_1_b = (Convert.ToInt32(Math.Ceiling(ann_1_frp / 24.00)));
            int ann_1_s = (Convert.ToInt32(Math.Ceiling(ann_1_frp / 26.00)));
            int ann_1_w = (Convert.ToInt32(Math.Ceiling(ann_1_frp / 52.00)));

            // The free limit uses the same formula. For example, FreeAnnualCutoff 15000,
            // FreeAnnualDelta 4000 and size 4 give 27000, which is 2250 per month after ÷12.
            int calc_ann_2 = cutoff_ann_2 + (cutoff_ann_2_delta * court_house_extrahouse);
            if (nSchoolYear == 2016 && nInputHouseholdSize >= 7)
            {
                //the calcuation above breaks at this point.  added after the ann_2 vars above.
                calc_ann_2 = 47749 + (5408 * (nInputHouseholdSize - 7));
            }

            int ann_2_frp = calc_ann_2;

            int ann_2_frm = Convert.ToInt32(Math.Ceiling(calc_ann_2 / 12.00));
            int ann_2_fb = Convert.ToInt32(Math.Ceiling(calc_ann_2 / 24.00));
            int ann_2_fs = Convert.ToInt32(Math.Ceiling(calc_ann_2 / 26.00));
            int ann_2_fw = Convert.ToInt32(Math.Ceiling(calc_ann_2 / 52.00));

            // A single-frequency mode is chosen only when exactly one frequency has a positive
            // total across both earners. For example, weekly 500 and weekly 300 give "weekly".
            // Weekly 500 plus yearly 10000 stays "mixed", and so does a form with every pay field
            // blank.
            string sel_ann = "mixed";
            if (((nInput_earner_1_yearly + nInput_earner_2_yearly) > 0) && ((nInput_earner_1_monthly + nInput_earner_2_monthly) == 0) && ((nInput_earner_1_twice_per_month + nInput_earner_2_twice_per_month) == 0) && ((nInput_earner_1_per_two_weeks + nInput_earner_2_per_two_weeks) == 0) && ((nInput_earner_1_weekly + nInput_earner_2_weekly) == 0))
            {
                sel_ann = "yearly";
            }
            else if (((nInput_earner_1_yearly + nInput_earner_2_yearly) == 0) && ((nInput_earner_1_monthly + nInput_earner_2_monthly) > 0) && ((nInput_earner_1_twice_per_month + nInput_earner_2_twice_per_month) == 0) && ((nInput_earner_1_per_two_weeks + nInput_earner_2_per_two_weeks) == 0) && ((nInput_earner_1_weekly + nInput_earner_2_weekly) == 0))
            {
                sel_ann = "monthly";
            }
            else if (((nInput_earner_1_yearly + nInput_earner_2_yearly) == 0) && ((nInput_earner_1_monthly + nInput_earner_2_monthly) == 0) && ((nInput_earner_1_twice_per_month + nInput_earner_2_twice_per_month) > 0) && ((nInput_earner_1_per_two_weeks + nInput_earner_2_per_two_weeks) == 0) && ((nInput_earner_1_weekly + nInput_earner_2_weekly) == 0))
            {
                sel_ann = "twice_per_month";
            }
            else if (((nInput_earner_1_yearly + nInput_earner_2_yearly) == 0) && ((nInput_earner_1_monthly + nInput_earner_2_monthly) == 0) && ((nInput_earner_1_twice_per_month + nInput_earner_2_twice_per_month) == 0) && ((nInput_earner_1_per_two_weeks + nInput_earner_2_per_two_weeks) > 0) && ((nInput_earner_1_weekly + nInput_earner_2_weekly) == 0))
            {
                sel_ann = "two_weeks";
            }
            else if (((nInput_earner_1_yearly + nInput_earner_2_yearly) == 0) && ((nInput_earner_1_monthly + nInput_earner_2_monthly) == 0) && ((nInput_earner_1_twice_per_month + nInput_earner_2_twice_per_month) == 0) && ((nInput_earner_1_per_two_weeks + nInput_earner_2_per_two_weeks) == 0) && ((nInput_earner_1_weekly + nInput_earner_2_weekly) > 0))
            {
                sel_ann = "weekly";
            }

            //free, reduced, calc_income, delta_income, delta_percent
            int calc_eligible_free = 0;
            int calc_eligible_reduced = 0;
            double calc_eligible_income_value = 0;
            double calc_eligible_delta_income = 0;
            double calc_eligible_delta_percent = 0;
            int calc_eligible_percent = 0;
            int calc_eligible_percent_met = 0;
            string calc_result_string = "";
            string calc_result_string_free = "";
            string calc_result_string_reduced = "";

            // The single-frequency cases compare the raw per-period income sum with the per-period
            // limits. Mixed and yearly annualize every field with factors 26, 12, 24 and 52 and
            // compare against the annual limits.
            switch (sel_ann)
            {
                case "mixed":
                case "yearly":
                    //mixed or yearly
                    {
                        calc_eligible_free = ann_2_frp;
                        calc_eligible_reduced = ann_1_frp;
                        // For example, earner 1 weekly 500 annualizes to 26000. Adding earner 2
                        // yearly 10000 gives 36000, which is above both 27000 and 35000, so the
                        // result is not eligible.
                        double temp_calc_eligible_income_value = ((nInput_earner_1_per_two_weeks * 26) + (nInput_earner_1_monthly * 12) + (nInput_earner_1_twice_per_month * 24) + (nInput_earner_1_weekly * 52) + nInput_earner_1_yearly);
                        {
                            calc_eligible_income_value = ((nInput_earner_2_per_two_weeks * 26) + (nInput_earner_2_monthly * 12) + (nInput_earner_2_twice_per_month * 24) + (nInput_earner_2_weekly * 52) + nInput_earner_2_yearly) + temp_calc_eligible_income_value;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            // Each percentage is the distance from a cutoff as a share of that
                            // cutoff. For example, income 30000 against reduced 35000 gives
                            // 5000/35000 = 14.29%, and adding 0.5 makes 14.79, which converts to
                            // 15.
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            // The "within n%" note is added to the not-eligible text only when
                            // income is within 50% of the reduced cutoff.
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Year - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Year)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " per Year - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " per Year - within " + calc_eligible_percent + "%)";
                            // The {0:c} format uses the current culture's currency symbol and
                            // grouping.
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " per Year";
                            break;
                        }
                    }

                case "monthly":
                    {
                        // Monthly mode compares like with like. For example, pay of 1200 plus 900
                        // makes 2100, which is at or below a free limit of 2250, so the result is
                        // Free.
                        calc_eligible_free = ann_2_frm;
                        calc_eligible_reduced = ann_1_p;
                        double temp_calc_eligible_income_value_monthly = (nInput_earner_1_monthly);
                        {
                            calc_eligible_income_value = (nInput_earner_2_monthly) + temp_calc_eligible_income_value_monthly;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Month - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Month)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " per Month - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " per Month - within " + calc_eligible_percent + "%)";
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " per Month";
                            break;
                        }
                    }

                case "twice_per_month":
                    {
                        calc_eligible_free = ann_2_fb;
                        calc_eligible_reduced = ann_1_b;
                        double temp_calc_eligible_income_value_twice_per_month = (nInput_earner_1_twice_per_month);
                        {
                            calc_eligible_income_value = (nInput_earner_2_twice_per_month) + temp_calc_eligible_income_value_twice_per_month;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " Twice per Month - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " Twice per Month)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " Twice per Month - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " Twice per Month - within " + calc_eligible_percent + "%)";
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " Twice per Month";
                            break;
                        }
                    }

                case "two_weeks":
                    {
                        calc_eligible_free = ann_2_fs;
                        calc_eligible_reduced = ann_1_s;
                        double temp_calc_eligible_income_value_per_two_weeks = (nInput_earner_1_per_two_weeks);
                        {
                            calc_eligible_income_value = (nInput_earner_2_per_two_weeks) + temp_calc_eligible_income_value_per_two_weeks;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per 2 Weeks - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per 2 Weeks)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " per 2 Weeks - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " per 2 Weeks - within " + calc_eligible_percent + "%)";
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " per 2 Weeks";
                            break;
                        }
                    }

                case "weekly":
                    {
                        calc_eligible_free = ann_2_fw;
                        calc_eligible_reduced = ann_1_w;
                        double temp_calc_eligible_income_value_weekly = (nInput_earner_1_weekly);
                        {
                            calc_eligible_income_value = (nInput_earner_2_weekly) + temp_calc_eligible_income_value_weekly;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Week - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Week)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " per Week - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " per Week - within " + calc_eligible_percent + "%)";
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " per Week";
                            break;
                        }
                    }

                default:
                    {
                        calc_eligible_free = ann_2_frp;
                        calc_eligible_reduced = ann_1_frp;
                        double temp_calc_eligible_income_value = ((nInput_earner_1_per_two_weeks * 26) + (nInput_earner_1_monthly * 12) + (nInput_earner_1_twice_per_month * 24) + (nInput_earner_1_weekly * 52) + nInput_earner_1_yearly);
                        {
                            calc_eligible_income_value = ((nInput_earner_2_per_two_weeks * 26) + (nInput_earner_2_monthly * 12) + (nInput_earner_2_twice_per_month * 24) + (nInput_earner_2_weekly * 52) + nInput_earner_2_yearly) + temp_calc_eligible_income_value;
                            calc_eligible_delta_income = (calc_eligible_free - calc_eligible_income_value);
                            if (calc_eligible_delta_income < 0)
                            {
                                calc_eligible_delta_income = calc_eligible_delta_income * -1;
                            }
                            calc_eligible_delta_percent = (calc_eligible_reduced - calc_eligible_income_value);
                            if (calc_eligible_delta_percent < 0)
                            {
                                calc_eligible_delta_percent = calc_eligible_delta_percent * -1;
                            }
                            calc_eligible_percent = Convert.ToInt32(((calc_eligible_delta_income / calc_eligible_free) * 100) + 0.5);
                            calc_eligible_percent_met = Convert.ToInt32(((calc_eligible_delta_percent / calc_eligible_reduced) * 100) + 0.5);
                            if (calc_eligible_percent_met <= 50)
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Year - within " + calc_eligible_percent_met + "%)";
                            }
                            else
                            {
                                calc_result_string = "  Not Eligible (Reduced Meals cutoff is $" + calc_eligible_reduced + " per Year)";
                            }
                            calc_result_string_reduced = "  Reduced Price Meals (Cutoff is $" + calc_eligible_reduced + " per Year - within " + calc_eligible_percent_met + "%)";
                            calc_result_string_free = "  Free Meals (Cutoff is $" + calc_eligible_free + " per Year - within " + calc_eligible_percent + "%)";
                            lbl_calc_income_data.Text = "  " + string.Format("{0:c}", calc_eligible_income_value) + " per Year";
                            break;
                        }
                    }
            }

            // Free is tested first, then reduced, else denied. Both comparisons are inclusive, so
            // income exactly at a cutoff qualifies.
            if (calc_eligible_income_value <= calc_eligible_free)
            {
                lbl_eligible_data.Text = calc_result_string_free;
                lbl_eligible_data.ForeColor = System.Drawing.Color.Green;
                lbox_contacts.Enabled = true;
                btn_dependants.Text = "Make Dependents 'Free'";

                // The error-prone check always uses fully annualized income against the annual
                // free cutoff, whatever the mode. For example, 27000 - 26000 = 1000 is below 1200,
                // so the result is flagged. Income above the cutoff, possible only in the
                // single-frequency modes, gives a negative gap and is flagged too.
                int our_other_calc_ann_2 = ann_2_frp;

                double other_calc_eligible_income_value = (nInput_earner_1_per_two_weeks * 26) + (nInput_earner_1_monthly * 12) + (nInput_earner_1_twice_per_month * 24) + (nInput_earner_1_weekly * 52) + nInput_earner_1_yearly;
                other_calc_eligible_income_value = other_calc_eligible_income_value + ((nInput_earner_2_per_two_weeks * 26) + (nInput_earner_2_monthly * 12) + (nInput_earner_2_twice_per_month * 24) + (nInput_earner_2_weekly * 52) + nInput_earner_2_yearly);
                double other_calc_eligible_delta_income = our_other_calc_ann_2 - other_calc_eligible_income_value;

                if (other_calc_eligible_delta_income < 1200)
                {
                    lbl_error_prone.Text = "Error Prone - within $1200 of annual cutoff for free meals.";
                    lbl_error_prone.ForeColor = System.Drawing.Color.Red;
                    ph_error_prone.Visible = true;

                    // This handler only ever sets the flag to "1"; it returns to "0" only through
                    // Page_Load or btn_reset_Click.
                    hdn_error_prone.Value = "1";
                }

                // The word is what btn_dependants_Click maps to a transaction type; the letter is
                // what btn_print_Click stores in session.
                hdn_new_status.Value = "Free";
                hdn_EligibilityStatus.Value = "F";
                pnl_contact.Visible = true;
            }
            else if (calc_eligible_income_value <= calc_eligible_reduced)
            {
                lbl_eligible_data.Text = calc_result_string_reduced;
                lbl_eligible_data.ForeColor = System.Drawing.Color.Red;
                lbox_contacts.Enabled = true;
                btn_dependants.Text = "Make Dependents 'Reduced'";

                // The same check runs against the annual reduced cutoff. For example, 35000 -
                // 34000 = 1000 is flagged.
                int our_other_calc_ann_1 = ann_1_frp;

                double other_calc_eligible_income_value = (nInput_earner_1_per_two_weeks * 26) + (nInput_earner_1_monthly * 12) + (nInput_earner_1_twice_per_month * 24) + (nInput_earner_1_weekly * 52) + nInput_earner_1_yearly;
                other_calc_eligible_income_value = other_calc_eligible_income_value + ((nInput_earner_2_per_two_weeks * 26) + (nInput_earner_2_monthly * 12) + (nInput_earner_2_twice_per_month * 24) + (nInput_earner_2_weekly * 52) + nInput_earner_2_yearly);
                double other_calc_eligible_delta_income = our_other_calc_ann_1 - other_calc_eligible_income_value;

                if (other_calc_eligible_delta_income < 1200)
                {
                    lbl_error_prone.Text = "Error Prone - within $1200 of annual cutoff for reduced meals.";
                    lbl_error_prone.ForeColor = System.Drawing.Color.Red;
                    ph_error_prone.Visible = true;

                    hdn_error_prone.Value = "1";
                }

                hdn_new_status.Value = "Reduced";
                hdn_EligibilityStatus.Value = "R";
                pnl_contact.Visible = true;
            }
            else
            {
                // Denied stores "D" as the eligibility letter, while btn_dependants_Click maps
                // "Denied" to the lunch status "P" and transaction type 6.
                lbl_eligible_data.Text = calc_result_string;
                lbl_eligible_data.ForeColor = System.Drawing.Color.Gray;
                lbox_contacts.Enabled = true;
                btn_dependants.Text = "Make Dependents 'Paying'";
                hdn_new_status.Value = "Denied";
                hdn_EligibilityStatus.Value = "D";
                pnl_contact.Visible = true;
            }
        }
        else
        {
            // Without cutoffs, both labels carry the guidelines message and the contact list stays
            // disabled, so no status can be applied.
            lbl_calc_income_data.Text = "***** Updated Income Eligibility Guidelines from the Federal Government are not available until late July.  If the data is missing at this time, please check with zenretix technical support for an update. *****";
            lbl_calc_income_data.ForeColor = System.Drawing.Color.Red;
            lbl_eligible_data.Text = "***** Updated Income Eligibility Guidelines from the Federal Government are not available until late July.  If the data is missing at this time, please check with zenretix technical support for an update. *****";
            lbl_eligible_data.ForeColor = System.Drawing.Color.Red;
            lbox_contacts.Enabled = false;
            pnl_contact.Visible = false;
        }

        lbl_calc_income.Visible = true;
        lbl_calc_income_data.Visible = true;
        lbl_eligible.Visible = true;
        lbl_eligible_data.Visible = true;

        // Each calculation clears the selected family and its students, so staff must pick a
        // contact again. That selection is what re-enables print and apply.
        lbox_contacts.SelectedIndex = -1;
        lbox_students.Items.Clear();
        lbl_contact_name.Text = "";
        lbl_address.Text = "";
        lbl_address2.Text = "";
        lbl_CSZ.Text = "";
        btn_print.Enabled = false;
        btn_dependants.Enabled = false;

        // Re-renders update_panel_main in the partial-postback response so the new labels and list
        // state reach the browser.
        update_panel_main.Update();
    }
}
