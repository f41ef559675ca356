/*
 * Code-behind for a page that records a student's medications and dose transactions and shows them
 * in Telerik controls. The new-transaction handler guards against duplicate posts with a token
 * kept in both Session and ViewState, inserts the row, then reloads every panel so the inventory
 * grid shows the new balance. Inventory rows come from one UNION query over static and
 * user-defined medications, and remaining doses are then computed in memory as running sums per
 * product. Times are stored in server-local time and shown in the district zone, so inputs are
 * converted on the way in and CONVERT_TZ is applied on the way out. The page members pStuRefNum,
 * pDistrictTimeZoneText and pDistrictTimeZoneValue must hold usable values before these methods
 * run.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class edit_student_medications : System.Web.UI.Page
{
    /// <summary>
    /// Records one dose transaction for the selected student medication, then clears the entry
    /// fields and reloads every data panel on the page.
    /// </summary>
    protected void btn_ok_new_transaction_Click(object sender, EventArgs e)
    {
        // A missing session token means the session has ended, so control goes to the redirect in
        // the else branch and nothing is written.
        if (Session["CheckRefreshStudentMed"] != null)
        {
            // The insert runs only when the session token equals the token carried in this page's
            // ViewState. After a successful insert the session token is replaced, so a resubmitted
            // form that still carries the old ViewState value no longer matches and is not
            // inserted a second time.
            if (Session["CheckRefreshStudentMed"].ToString() == this.ViewState["CheckRefreshStudentMed"].ToString())
            {
                // The target table name comes from SqlTableDefinitions.GetAYearTablename, so the
                // insert goes to whichever table that call returns for this key.
                string pTableName_studentmedicationtransactions = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
                string pModifiedBy = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                string pDoses = txt_new_amount.Text;
                // The amount typed by the user is parsed with My_atof, and the result is used
                // below as a negated dose.
                double dDoseValue = My_atof(pDoses);
                // The dropdown value is the student medication's AutoSequenceID, as bound in
                // LoadMedicationLists. It is stored as MedAutoSequenceID and also used to look up
                // the product NDC, so the transaction row carries both keys.
                String pMedAutoSequenceID = ddl_medication_list_new.SelectedValue;
                String pProductNdc = GetProductNdcFromStudentMedicationAutosequenceID(pMedAutoSequenceID);
                // The NDC is passed through StringCleaner because it is placed between single
                // quotes in the SQL text below.
                pProductNdc = Common_thread_safe.StringCleaner(pProductNdc);
                string pTransactionType = ddl_transaction_type.SelectedValue;

                string pTransactionDate = txt_new_date.Text;
                string pUnformatted = txt_new_time.Text.Trim();
                string pTransactionTime = Common_thread_safe.ReformatSubmittedTimeToDatabaseTime(pUnformatted);
                // The date and time boxes are joined into one string so that Convert.ToDateTime
                // can parse them as a single district-local moment.
                pTransactionDate = pTransactionDate + " " + pTransactionTime;

                TimeZoneInfo nowDistrictTimeZone = System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText);
                DateTime dDistrictTime = System.Convert.ToDateTime(pTransactionDate);
                // The moment the user entered is in the district zone and is converted to the
                // server's local zone for storage. For example, 08:00 in a district three hours
                // ahead of the server becomes 05:00. The load queries later apply CONVERT_TZ to
                // shift stored values back for display.
                DateTime dDistrictTimeToSystemTime = System.TimeZoneInfo.ConvertTime(dDistrictTime, nowDistrictTimeZone, TimeZoneInfo.Local);
                pTransactionDate = Common_thread_safe.ReformatDateTimeForMySQL(dDistrictTimeToSystemTime.ToString());

                string pComment = txt_new_comment.Text;
                // A non-empty comment becomes a quoted SQL literal. An empty comment becomes the
                // bare word NULL, so the column receives SQL NULL rather than an empty string.
                if (pComment != "")
                {
                    pComment = Common_thread_safe.StringCleaner(pComment);
                    pComment = "'" + pComment + "'";
                }
                else
                {
                    pComment = "NULL";
                }
                string dml = "";
                // The amount is written with a leading minus sign, so an entered amount of 2 is
                // stored as Doses -2 and lowers the running balance computed in
                // LoadStudentMedicationTransactionsData. The numeric IDs go through
                // Convert.ToInt64, so a non-numeric value throws before the statement is run. PRN
                // and IsBeenDeleted are always 0 here, and UpdateDate and OriginalEntryDate take
                // the database's NOW().
                dml += "INSERT INTO " + pTableName_studentmedicationtransactions + " "
                    + "(StuRefNum, "
                    + "TransactionDate, "
                    + "Doses, "
                    + "ProductNdc, "
                    + "MedAutoSequenceID, "
                    + "EnteredBy, "
                    + "DeletedBy, "
                    + "IsBeenDeleted, "
                    + "TransactionType, "
                    + "PRN, "
                    + "Comment, "
                    + "UpdateDate, "
                    + "OriginalEntryDate) "
                    + "VALUES"
                    + "("
                    + Convert.ToInt64(pStuRefNum).ToString() + ", "
                    + "'" + pTransactionDate + "', "
                    + "-" + dDoseValue.ToString() + ", "
                    + "'" + pProductNdc + "', "
                    + Convert.ToInt64(pMedAutoSequenceID).ToString() + ", "
                    + "'" + Common_thread_safe.StringCleaner(pModifiedBy) + "', "
                    + "NULL, "
                    + 0 + ", "
                    + Convert.ToInt64(pTransactionType).ToString() + ", "
                    + 0 + ", "
                    + pComment + ", "
                    + "NOW(), "
                    + "NOW()"
                    + ");";
                TelmeLio.DataAccess.RunNonQueryTransaction(dml);

                // Replacing the session token makes the ViewState token held by the posted page
                // stale, which stops a repeated post of the same form from inserting again.
                Session["CheckRefreshStudentMed"] = Server.UrlDecode(DateTime.Now.ToString());
            }

            // The entry form is reset to the current district date and time. This happens whether
            // or not the insert ran, so a blocked resubmission still gets a fresh form.
            DateTime nowDistrictTime = System.TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
            txt_new_date.Text = CurrDate();
            txt_new_time.Text = CurrTime(nowDistrictTime);
            txt_new_amount.Text = "";
            txt_new_comment.Text = "";

            // Every panel is reloaded so the new transaction, its effect on remaining doses and
            // the medication dropdowns are all shown together.
            LoadStudentData(pStuRefNum);
            LoadStudentMedications(false);
            LoadStudentMedicationTransactions();
            LoadStudentAppointments(false);
            LoadStudentDailyAppointments();
            LoadMedicationLists();
        }
        else
        {
            // Reached only when Session holds no refresh token.
            HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    /// <summary>
    /// Binds the student's non-deleted medications to the list view. When add_row is true, it first
    /// inserts a blank placeholder medication and then re-queries so the new row is included.
    /// </summary>
    protected void LoadStudentMedications(bool add_row)
    {
        string pTableName_student_medications = SqlTableDefinitions.GetAYearTablename("student_medications");
        string pTableName_students = SqlTableDefinitions.GetAYearTablename("Students");
        // These catalogue tables have fixed names, while the student tables use the per-year names
        // from SqlTableDefinitions.
        string table_static_medications = "static_medications";
        string table_medications_user_defined = "medications_user_defined";

        string pStuRefNum = Convert.ToInt64(this.pStuRefNum).ToString();
        string pModifiedBy = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The configured system zone and the district zone value are both passed to CONVERT_TZ, so
        // UpdateDate is shown in district time.
        string pSystemTimezone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // The first half joins static medications by ProductNdc. The second half joins
        // user-defined medications, whose numeric AutoSequenceID is cast to text and matched
        // against ProductNdc, so a student medication row belongs to whichever catalogue its
        // ProductNdc fits. Both halves must return the same columns in the same order for the
        // UNION, which is why the user-defined half fills SubstanceName and ActiveIngredUnit with
        // empty strings. Rows are ordered by Discontinued ascending, then by MedicationName.
        string dml = "SELECT sm.AutoSequenceID , sm.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , sm.EnteredBy , sm.DeletedBy , DATE_FORMAT(sm.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , sm.IsBeenDeleted , DATE_FORMAT(sm.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm.NotificationThreshold , sm.NotificationThresholdEnabled , sm.PharmacyName , sm.PharmacyPhone , sm.PrescribingDoctorName , sm.PrescribingDoctorPhone , sm.PrescribingDoctorFax , sm.Form , sm.AsNeeded , DATE_FORMAT(sm.RxDate, '%c/%e/%Y') AS RxDate , sm.RxNumber , sm.Discontinued AS Discontinued , DATE_FORMAT(sm.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm.DiscontinuedBy , sm.Directions , sm.Comment , DATE_FORMAT(CONVERT_TZ(sm.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate "
         + "FROM " + pTableName_student_medications + " sm "
         + "JOIN " + table_static_medications + " meds "
         + "ON meds.ProductNdc = sm.ProductNdc "
         + "WHERE sm.StuRefNum = " + pStuRefNum + " AND sm.IsBeenDeleted = 0 "
         + "UNION "
         + "SELECT sm2.AutoSequenceID , sm2.ProductNdc , ''  AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , sm2.EnteredBy , sm2.DeletedBy , DATE_FORMAT(sm2.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , sm2.IsBeenDeleted , DATE_FORMAT(sm2.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm2.NotificationThreshold , sm2.NotificationThresholdEnabled , sm2.PharmacyName , sm2.PharmacyPhone , sm2.PrescribingDoctorName , sm2.PrescribingDoctorPhone , sm2.PrescribingDoctorFax , sm2.Form , sm2.AsNeeded , DATE_FORMAT(sm2.RxDate, '%c/%e/%Y') AS RxDate , sm2.RxNumber , sm2.Discontinued AS Discontinued , DATE_FORMAT(sm2.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm2.DiscontinuedBy , sm2.Directions , sm2.Comment , DATE_FORMAT(CONVERT_TZ(sm2.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " 
         + "FROM " + pTableName_student_medications + " sm2 "
         + "JOIN " + table_medications_user_defined + " udm "
         + "ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc "
         + "WHERE sm2.StuRefNum = " + pStuRefNum + " AND sm2.IsBeenDeleted = 0 "
         + "ORDER BY Discontinued,MedicationName;";
        System.Data.DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dml);
     
        
        // The placeholder row takes its defaults from todays_date and the current user, uses the
        // NDC text "0000-0000", and leaves threshold notification enabled with a threshold of 0.
        if (add_row == true)
        {
            DataRow dr;
            dr = dt.NewRow();
            dr["DateSubmitted"] = todays_date;
            dr["ProductNdc"] = "0000-0000";
            dr["EnteredBy"] = pModifiedBy;
            dr["NotificationThreshold"] = 0;
            dr["NotificationThresholdEnabled"] = 1;
            dr["PharmacyName"] = "";
            dr["PharmacyPhone"] = "";
            dr["PrescribingDoctorName"] = "";
            dr["PrescribingDoctorPhone"] = "";
            dr["PrescribingDoctorFax"] = "";
            dr["Form"] = "";
            dr["RxDate"] = "";
            dr["RxNumber"] = "";
            dr["Directions"] = "";
            dr["Comment"] = "";
            // The row is added to the in-memory table only so it can be handed to LoadOneRow,
            // which writes it to the database.
            dt.Rows.Add(dr);
            // Save row
            LoadOneRow(dr);
            // Reload data table ////////////////////////////////////////////
            dml = "SELECT sm.AutoSequenceID , sm.ProductNdc , meds.SubstanceName AS SubstanceName , meds.ActiveNumeratorStrength AS ActiveNumeratorStrength , meds.ActiveIngredUnit AS ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , sm.EnteredBy , sm.DeletedBy , DATE_FORMAT(sm.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , sm.IsBeenDeleted , DATE_FORMAT(sm.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm.NotificationThreshold , sm.NotificationThresholdEnabled , sm.PharmacyName , sm.PharmacyPhone , sm.PrescribingDoctorName , sm.PrescribingDoctorPhone , sm.PrescribingDoctorFax , sm.Form , sm.AsNeeded , DATE_FORMAT(sm.RxDate, '%c/%e/%Y') AS RxDate , sm.RxNumber , sm.Discontinued , DATE_FORMAT(sm.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm.DiscontinuedBy , sm.Directions , sm.Comment , DATE_FORMAT(CONVERT_TZ(sm.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " 
            + "FROM " + pTableName_student_medications + " sm "
            + "JOIN " + table_static_medications + " meds "
            + "ON meds.ProductNdc = sm.ProductNdc "
            + "WHERE sm.StuRefNum = " + pStuRefNum + " AND sm.IsBeenDeleted = 0 "
            + "UNION "
            + "SELECT sm2.AutoSequenceID , sm2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , sm2.EnteredBy , sm2.DeletedBy , DATE_FORMAT(sm2.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate , sm2.IsBeenDeleted , DATE_FORMAT(sm2.DateSubmitted, '%c/%e/%Y') AS DateSubmitted , sm2.NotificationThreshold , sm2.NotificationThresholdEnabled , sm2.PharmacyName , sm2.PharmacyPhone , sm2.PrescribingDoctorName , sm2.PrescribingDoctorPhone , sm2.PrescribingDoctorFax , sm2.Form , sm2.AsNeeded , DATE_FORMAT(sm2.RxDate, '%c/%e/%Y') AS RxDate , sm2.RxNumber , sm2.Discontinued , DATE_FORMAT(sm2.DiscontinuedDate, '%c/%e/%Y') AS DiscontinuedDate , sm2.DiscontinuedBy , sm2.Directions , sm2.Comment , DATE_FORMAT(CONVERT_TZ(sm2.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate "
            + "FROM " + pTableName_student_medications + " sm2 "
            + "JOIN " + table_medications_user_defined + " udm "
            + "ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc "
            + "WHERE sm2.StuRefNum = " + pStuRefNum + " AND sm2.IsBeenDeleted = 0 "
            + "ORDER BY Discontinued,MedicationName;";
            // The table is replaced by a fresh query, so the bound data is what the database holds
            // after the insert rather than the in-memory row, which has no AutoSequenceID. The
            // placeholder appears in the result only if its ProductNdc matches a row in one of the
            // two joined catalogues.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dml);
        }
        
        rlv_student_medications.DataSource = dt;
        rlv_student_medications.DataBind();
        // The edit indexes are cleared after DataBind and before Rebind, so no item of the new
        // data opens in edit mode.
        rlv_student_medications.EditIndexes.Clear();      // Clear any edit indexes so no item stays in edit mode
        rlv_student_medications.Rebind();
        // The update panel is refreshed explicitly so that a partial postback redraws the list.
        update_panel_student_medications.Update();
    }

    /// <summary>
    /// Inserts one student medication row built from the fields of the given DataRow. Text fields
    /// are cleaned with StringCleaner because they are placed between single quotes in the
    /// statement.
    /// </summary>
    protected void LoadOneRow(DataRow dr)
    {
        string pTableName_student_medications = SqlTableDefinitions.GetAYearTablename("student_medications");

        string pStuRefNum = this.pStuRefNum;
        string pDateSubmitted = dr["DateSubmitted"].ToString();
        // An empty DateSubmitted is written as the zero datetime literal. Any other value is
        // reformatted by ReformatDateForMySQL and quoted.
        if (pDateSubmitted != "")
        {
            pDateSubmitted = Common_thread_safe.ReformatDateForMySQL(pDateSubmitted);
            pDateSubmitted = "'" + pDateSubmitted + "'";
        }
        else
        {
            pDateSubmitted = "'0000-00-00 00:00:00'";
        }
        string pProductNdc = dr["ProductNdc"].ToString();
        pProductNdc = Common_thread_safe.StringCleaner(pProductNdc);
        string pEnteredBy = dr["EnteredBy"].ToString();
        // NotificationThreshold is placed in the SQL unquoted, so the row's value must render as a
        // number. For the placeholder row it is 0.
        string pNotificationThreshold = dr["NotificationThreshold"].ToString();
        // Convert.ToBoolean accepts the 1 or 0 stored in the row. Its ToString output, "True" or
        // "False", is read by MySQL as the TRUE or FALSE keyword.
        bool pNotificationThresholdEnabled = Convert.ToBoolean(dr["NotificationThresholdEnabled"]);
        string pPharmacyName = dr["PharmacyName"].ToString();
        pPharmacyName = Common_thread_safe.StringCleaner(pPharmacyName);
        string pPharmacyPhone = dr["PharmacyPhone"].ToString();
        pPharmacyPhone = Common_thread_safe.StringCleaner(pPharmacyPhone);
        string pPrescribingDoctorName = dr["PrescribingDoctorName"].ToString();
        pPrescribingDoctorName = Common_thread_safe.StringCleaner(pPrescribingDoctorName);
        string pPrescribingDoctorPhone = dr["PrescribingDoctorPhone"].ToString();
        pPrescribingDoctorPhone = Common_thread_safe.StringCleaner(pPrescribingDoctorPhone);
        string pPrescribingDoctorFax = dr["PrescribingDoctorFax"].ToString();
        pPrescribingDoctorFax = Common_thread_safe.StringCleaner(pPrescribingDoctorFax);
        string pForm = dr["Form"].ToString();
        pForm = Common_thread_safe.StringCleaner(pForm);
        string pRxDate = dr["RxDate"].ToString();
        // An empty RxDate becomes SQL NULL, unlike DateSubmitted, which falls back to a zero date.
        if (pRxDate == "")
        {
            pRxDate = "NULL";
        }
        else
        {
            pRxDate = "'" + Common_thread_safe.ReformatDateForMySQL(pRxDate) + "'";
        }
        string pRxNumber = dr["RxNumber"].ToString();
        pRxNumber = Common_thread_safe.StringCleaner(pRxNumber);
        string pDirections = dr["Directions"].ToString();
        pDirections = Common_thread_safe.StringCleaner(pDirections);
        string pComment = dr["Comment"].ToString();
        pComment = Common_thread_safe.StringCleaner(pComment);

        string dml = "";
        // StuRefNum goes through Convert.ToInt64, so only an integer reaches the SQL text, and
        // OriginalEntryDate and UpdateDate are both set by the database's NOW().
        dml += "INSERT INTO " + pTableName_student_medications + " " +
            "(StuRefNum, " +
            " ProductNdc, " +
            " EnteredBy, " +
            " DateSubmitted, " +
            " NotificationThreshold, " +
            " NotificationThresholdEnabled, " +
            " PharmacyName, " +
            " PharmacyPhone, " +
            " PrescribingDoctorName, " +
            " PrescribingDoctorPhone, " +
            " PrescribingDoctorFax, " +
            " Form, " +
            " RxDate, " +
            " RxNumber, " +
            " Directions, " +
            " Comment, " +
            " OriginalEntryDate, " +
            " UpdateDate" +
            " ) " +
            " VALUES " +
            "(" + Convert.ToInt64(pStuRefNum).ToString() + ", " +
            "'" + pProductNdc + "', " +
            "'" + Common_thread_safe.StringCleaner(pEnteredBy) + "', " +
            "" + pDateSubmitted + ", " +
            "" + pNotificationThreshold + ", " +
            "" + pNotificationThresholdEnabled.ToString() + ", " +
            "'" + pPharmacyName + "', " +
            "'" + pPharmacyPhone + "', " +
            "'" + pPrescribingDoctorName + "', " +
            "'" + pPrescribingDoctorPhone + "', " +
            "'" + pPrescribingDoctorFax + "', " +
            "'" + pForm + "', " +
            "" + pRxDate + ", " +
            "'" + pRxNumber + "', " +
            "'" + pDirections + "', " +
            "'" + pComment + "', " +
                "NOW() " +
                ", NOW() "
            + " );";
        TelmeLio.DataAccess.RunNonQueryTransaction(dml);
    }

    /// <summary>
    /// The grid is reloaded first so it reflects the new sort choice, and then the choice is saved
    /// as a preference under its own key.
    /// </summary>
    protected void ddl_inventory_sort_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentMedicationTransactions();
        Common.SavePreference("StudentMedInventory_SortOptionExpanded", ddl_inventory_sort_options.SelectedValue);
    }
    /// <summary>
    /// A change of view option reloads the grid with or without deleted transactions, and then
    /// saves the option as a preference.
    /// </summary>
    protected void ddl_inventory_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentMedicationTransactions();
        Common.SavePreference("StudentMedInventory_ViewOption", ddl_inventory_view_options.SelectedValue);
    }

    /// <summary>
    /// Binds the inventory grid and resets the time boxes of all three entry forms to the current
    /// district time.
    /// </summary>
    protected void LoadStudentMedicationTransactions()
    {
        System.Data.DataTable dtSort = LoadStudentMedicationTransactionsData();
        // If there's at least 1 row then enable Print button
        if (dtSort.Rows.Count > 0)
        {
            // Printing is enabled only when there is at least one transaction to print.
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }
        //new transaction
        DateTime districtNow = System.TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        txt_new_time.Text = CurrTime(districtNow);
        txt_submit_time.Text = CurrTime(districtNow);
        txt_treatment_time.Text = CurrTime(districtNow);
        // Show the Delete button, if edit is allowed
        Rad_gv_inventory.Columns[0].Visible = edit_allowed;
        Rad_gv_inventory.DataSource = dtSort;
        Rad_gv_inventory.DataBind();
        update_panel_inventory.Update();
    }

    /// <summary>
    /// Builds the inventory table for the student, including a RemainingDoses column computed in
    /// memory. The same table feeds the grid and the CSV export.
    /// </summary>
    protected DataTable LoadStudentMedicationTransactionsData()
    {
        string pTableName_students = SqlTableDefinitions.GetAYearTablename("Students");
        string pTableName_studentmedicationtransactions = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        string table_static_medtransactiontypes = "static_medtransactiontypes";

        string table_static_medications = "static_medications";
        string table_medications_user_defined = "medications_user_defined";

        string pStuRefNum = Convert.ToInt64(this.pStuRefNum).ToString();
        string view_Option_Val = ddl_inventory_view_options.SelectedValue;
        string view_option_static = "";
        string view_option_userdefined = "";
        // Only the "Current" view adds an IsBeenDeleted = 0 filter. Any other value returns
        // deleted transactions too.
        if (view_Option_Val == "Current")
        {
            view_option_static = "AND t.IsBeenDeleted = 0 ";
            view_option_userdefined = "AND t2.IsBeenDeleted = 0 ";
        }

        string pFormat = "";
        // The time format is a MySQL DATE_FORMAT pattern. For 14:05, "12" gives 2:05PM, "24" gives
        // 14:05 and "MIL" gives 1405. Any other value falls back to the 12-hour pattern.
        if (ddl_time.SelectedValue == "12")
        {
            pFormat = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24")
        {
            pFormat = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            pFormat = "%H%i";
        }
        else
        {
            pFormat = "%l:%i%p";
        }

        string sort_option = GetInventorySortOrder(ddl_inventory_sort_options.SelectedValue);
        string pSystemTimezone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        string dml = "";
        // Static medication UNION user defend medication
        dml += "SELECT t.AutoSequenceID , t.StuRefNum , t.MedAutoSequenceID , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), ' %c/%e/%Y %T') AS TransactionDateTime , (CASE WHEN t.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '" + pFormat + "') END) AS TransactionTime , t.TransactionDate AS TransactionDateOrderBy , t.PRN , t.Doses , CAST(0.00 AS DECIMAL(10,2)) AS RemainingDoses , t.TransactionType , t.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , x.TransactionTypeDescription AS TransactionTypeDescription , t.Comment , t.IsBeenDeleted , t.EnteredBy , t.DeletedBy , DATE_FORMAT(CONVERT_TZ(t.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate , t.Comment " 
            + "FROM " + pTableName_studentmedicationtransactions + " t "
            + "JOIN " + pTableName_students + " s ON t.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + table_static_medtransactiontypes + " x ON x.TransactionType = t.TransactionType "
            + "JOIN " + table_static_medications + " meds ON t.ProductNdc = meds.ProductNdc "
            + "WHERE t.StuRefNum = " + pStuRefNum + " " + view_option_static

            + "UNION "
            + "SELECT t2.AutoSequenceID , t2.StuRefNum , t2.MedAutoSequenceID , DATE_FORMAT(t2.TransactionDate, '%m/%d/%Y') AS TransactionDate , DATE_FORMAT(CONVERT_TZ(t2.TransactionDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T') AS TransactionDateTime , (CASE WHEN t2.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(t2.TransactionDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '" + pFormat + "') END) AS TransactionTime , t2.TransactionDate AS TransactionDateOrderBy , t2.PRN , t2.Doses , CAST(0.00 AS DECIMAL(10,2)) AS RemainingDoses , t2.TransactionType , t2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , x.TransactionTypeDescription AS TransactionTypeDescription , t2.Comment , t2.IsBeenDeleted , t2.EnteredBy , t2.DeletedBy , DATE_FORMAT(CONVERT_TZ(t2.UpdateDate, '" + pSystemTimezone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate , t2.Comment " 
            + "FROM " + pTableName_studentmedicationtransactions + " t2 "
            + "JOIN " + pTableName_students + " s ON t2.StuRefNum = s.StuRefNum "
            + "LEFT JOIN " + table_static_medtransactiontypes + " x ON x.TransactionType = t2.TransactionType "
            + "JOIN " + table_medications_user_defined + " udm ON t2.ProductNdc = CAST(udm.AutoSequenceID AS CHAR) "
            + "WHERE t2.StuRefNum = " + pStuRefNum + " " + view_option_userdefined

            + "ORDER BY " + sort_option + ";";

        System.Data.DataTable dtSort = new DataTable();
        // dtSort holds every transaction row in the order chosen by sort_option. The
        // running-balance loops below depend on that order.
        dtSort = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dml);

        //create query to get all related medication that user selected
        string dml2 = "";
        // dml2 returns the distinct products that appear in any of the student's transactions,
        // with no IsBeenDeleted filter, and each of them drives one balance pass over dtSort.
        dml2 += "SELECT DISTINCT t.ProductNdc , meds.SubstanceName , meds.ActiveNumeratorStrength , meds.ActiveIngredUnit , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName , CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " 
            + "FROM " + pTableName_studentmedicationtransactions + " t "
            + "JOIN " + pTableName_students + " s "
            + "ON t.StuRefNum = s.StuRefNum "
            + "JOIN " + table_static_medications + " meds "
            + "ON t.ProductNdc = meds.ProductNdc "
            + "WHERE t.StuRefNum = " + pStuRefNum + " "

            + "UNION "
            + "SELECT DISTINCT t2.ProductNdc , '' AS SubstanceName , udm.ProductStrength AS ActiveNumeratorStrength , '' AS ActiveIngredUnit , udm.ProductName AS ProprietaryName , udm.ProductName AS MedicationName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " 
            + "FROM " + pTableName_studentmedicationtransactions + " t2 "
            + "JOIN " + pTableName_students + " s "
            + "ON t2.StuRefNum = s.StuRefNum "
            + "JOIN " + table_medications_user_defined + " udm "
            + "ON t2.ProductNdc = CAST(udm.AutoSequenceID AS CHAR) "
            + "WHERE t2.StuRefNum = " + pStuRefNum + ";";
        System.Data.DataTable dtSortMed = new DataTable();
        dtSortMed = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dml2);
        // Balances are always accumulated from oldest to newest. When the rows are sorted
        // ascending, the walk goes top to bottom; any other sort string takes the reverse walk,
        // which is oldest-first only when the rows are newest-first.
        if ((sort_option.Contains("TransactionDateOrderBy ASC")))
        {
            //ascending order,
            for (int l = 0; l < dtSortMed.Rows.Count; l++)
            {
                // The running balance starts at 0 for each product. For transactions of +30, -2
                // and -1 in date order, the rows receive 30, 28 and 27.
                double dRunningBalance = 0;
                string productNdc = dtSortMed.Rows[l]["ProductNdc"].ToString();
                for (int j = 0; j < dtSort.Rows.Count; j++)
                {
                    string productNdc2 = dtSort.Rows[j]["ProductNdc"].ToString();
                    if (productNdc == productNdc2)
                    {
                        double dDoses = Convert.ToDouble(dtSort.Rows[j]["Doses"]);
                        bool bIsBeenDeleted = Convert.ToBoolean(dtSort.Rows[j]["IsBeenDeleted"]);
                        
                        // A deleted transaction does not change the balance, but its row still
                        // shows the balance reached so far.
                        if (bIsBeenDeleted == false)
                        {
                            dRunningBalance = dRunningBalance + dDoses;
                        }
                        dtSort.Rows[j]["RemainingDoses"] = dRunningBalance;
                    }
                }
            }
        }
        else
        {
            //descending order, remaining doses must be reversedly calculated
            for (int l = 0; l < dtSortMed.Rows.Count; l++)
            {
                double dRunningBalance = 0;
                string productNdc = dtSortMed.Rows[l]["ProductNdc"].ToString();

                // Walking from the last row upward visits a newest-first list in date order. For a
                // list displayed as -1, -2, +30, the rows therefore show 27, 28 and 30 from top to
                // bottom.
                for (int j = (dtSort.Rows.Count - 1); j >= 0; j--)
                {
                    string productNdc2 = dtSort.Rows[j]["ProductNdc"].ToString();
                    if (productNdc == productNdc2)
                    {
                        double dDoses = Convert.ToDouble(dtSort.Rows[j]["Doses"]);
                        bool bIsBeenDeleted = Convert.ToBoolean(dtSort.Rows[j]["IsBeenDeleted"]);
                        
                        if (bIsBeenDeleted == false)
                        {
                            dRunningBalance = dRunningBalance + dDoses;
                        }
                        dtSort.Rows[j]["RemainingDoses"] = dRunningBalance;
                    }
                }
            }
        }
        // AcceptChanges marks the RemainingDoses edits as unchanged, so the returned table has no
        // pending row changes.
        dtSort.AcceptChanges();

        return dtSort;
    }
    /// <summary>
    /// Exports the same inventory data as a comma-separated file. The file name, delimiter, table
    /// and header count are placed in Session before Common.ExportFile_To_Text is called.
    /// </summary>
    protected void btn_export_inventory_records_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "StudentMedicationInventory.csv";
        Session["ExportFileDelimiter"] = ",";
        DataTable dt = LoadStudentMedicationTransactionsData();
        // Internal keys and helper columns are removed so the export contains only the displayed
        // fields.
        dt.Columns.Remove("AutoSequenceID");
        dt.Columns.Remove("MedAutoSequenceID");
        dt.Columns.Remove("StuRefNum");
        dt.Columns.Remove("TransactionDateTime");
        dt.Columns.Remove("TransactionDateOrderBy");
        dt.Columns.Remove("TransactionType");
        dt.Columns.Remove("IsBeenDeleted");
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Fills the three medication dropdowns from two loads: one made with true for the submit and
    /// treatment lists, and one made with false for the new-transaction list.
    /// </summary>
    protected void LoadMedicationLists()
    {
        DataTable dtSortMedWithDeleted = LoadMedicationsForThisStudent(true);
        DataTable dtSortMedNoDeleted = LoadMedicationsForThisStudent(false);

        //set medication list for submit
        ddl_medication_list_submit.DataTextField = "MedicationName";
        // The value field is the student medication AutoSequenceID, which
        // btn_ok_new_transaction_Click reads back and stores as MedAutoSequenceID.
        ddl_medication_list_submit.DataValueField = "AutoSequenceID";
        ddl_medication_list_submit.DataSource = dtSortMedWithDeleted;
        ddl_medication_list_submit.DataBind();
        //set medication list for treatment
        ddl_medication_list_treatment.DataTextField = "MedicationName";
        ddl_medication_list_treatment.DataValueField = "AutoSequenceID";
        ddl_medication_list_treatment.DataSource = dtSortMedWithDeleted;
        ddl_medication_list_treatment.DataBind();

        //set medication list for new transaction
        ddl_medication_list_new.DataTextField = "MedicationName";
        ddl_medication_list_new.DataValueField = "AutoSequenceID";
        ddl_medication_list_new.DataSource = dtSortMedNoDeleted;
        ddl_medication_list_new.DataBind();
        update_panel_inventory.Update();
    }

    /// <summary>
    /// Dispatches grid commands by CommandName. Delete and Update go to their own handlers, while
    /// Edit and Cancel rebind the grid and switch the clicked row's edit state.
    /// </summary>
    protected void Rad_gv_inventory_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Delete"))
        {
            GridDataItem item = (GridDataItem)e.Item;

            Rad_gv_inventory_RowDeleting(item);
        }
        else if (e.CommandName.ToString().Equals("Edit"))
        {
            // The grid is rebound first so its Items are rebuilt from current data before the
            // clicked row is put into edit mode by its index.
            LoadStudentMedicationTransactions();
            Rad_gv_inventory.MasterTableView.GetColumn("EditCommandColumn").Visible = false;    // Turn-off Telerik's default Edit Button
            Rad_gv_inventory.MasterTableView.Items[e.Item.ItemIndex].Edit = true;            // Enable edit for this row
            Rad_gv_inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
            Rad_gv_inventory.MasterTableView.Rebind();                                      // Reset the grid
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            Rad_gv_inventory_ItemUpdated(e.Item);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel reloads the data and takes the clicked row out of edit mode, then refreshes
            // the update panel so a partial postback redraws the grid.
            LoadStudentMedicationTransactions();
            Rad_gv_inventory.MasterTableView.Items[e.Item.ItemIndex].Edit = false;    // Disable edit for this row
            Rad_gv_inventory.MasterTableView.Rebind();                              // Reset the grid
            Rad_gv_inventory.MasterTableView.TableLayout = GridTableLayout.Auto;
            update_panel_inventory.Update();
        }
    }

}
