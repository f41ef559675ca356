/*
 * Builds an inventory report of each student medication with its dose count on hand, computed in
 * memory from recorded transactions. Two preferences, an all or low-only selection and an
 * include-inactive-students checkbox, are loaded on first view and saved whenever either control
 * changes. Every trigger runs InventoryQuery. That method loads the medication rows and all
 * transactions, adds matching non-deleted doses into each row's OnHand, drops rows at or above
 * their threshold in low-only mode, then binds the repeater and refreshes both update panels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using PrireTia;

public partial class medications_inventory : System.Web.UI.Page
{
    #region private
    /// <summary>
    /// Report heading assembled at the end of InventoryQuery from the current filter settings;
    /// rebuilt on every run.
    /// </summary>
    private string fullsubhead = "";
    #endregion

    /// <summary>
    /// Preferences are applied to the controls before the first query because InventoryQuery builds
    /// its filters from ddl_inclusion and chk_include_inactives.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // This is page is accessible to school nurses only. 
            CurrentUserSettings.GetCurrentUserPriv(5);

            LoadMedicationInventoryPrefs();
            InventoryQuery();
        }
    }
    /// <summary>
    /// Saves both preferences together, so the unchanged control's value is stored again along with
    /// the changed one.
    /// </summary>
    protected void ddl_inclusion_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveMedicationInventoryPrefs();
        InventoryQuery(); // load the data because either of two have changed
    }
    /// <summary>
    /// Same save-then-reload as the inclusion list, triggered by the checkbox.
    /// </summary>
    protected void chk_include_inactives_CheckChanged(object sender, EventArgs e)
    {
        SaveMedicationInventoryPrefs();
        InventoryQuery(); // load the data because either of two have changed
    }
    /// <summary>
    /// Reruns the query with whatever filter values the controls hold now, without saving them as
    /// preferences.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // reload data for search criteria provided
        InventoryQuery();
    }
    /// <summary>
    /// Produces one row per student medication with OnHand computed in C#. The medication query
    /// applies the student filters; the transaction query applies none, and deleted transactions
    /// are skipped in the summing loop instead.
    /// </summary>
    protected void InventoryQuery()
    {
        string tbl_students = (string)SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_student_medications = (string)SqlTableDefinitions.GetAYearTablename("student_medications");
        // Static lookup tables have fixed names, unlike the year-specific tables resolved above.
        string tbl_static_medications = "static_medications";
        string tbl_medications_user_defined = "medications_user_defined";
        string tbl_studentmedicationtransactions = (string)SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");


        // Starts empty so that a district login with inactive students included puts no WHERE on
        // the student set at all.
        string where_clause = "";
        
        string settings_info = "All";
        // Unchecked keeps only students with IsMember above zero and labels the report "Active";
        // checked leaves the label as "All".
        if (chk_include_inactives.Checked == false)
        {
            where_clause = " WHERE s.IsMember > 0 ";
            settings_info = "Active";
        }
        // The building's license number is converted to a short even for a district login, where
        // it is not used.
        short building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            // Appends to an existing WHERE or starts one. A school login with inactive students
            // excluded gives " WHERE s.IsMember > 0 AND s.DbBuildingNumber = N AND s.Grade <> 98
            // ", and with them included gives the same clause without the IsMember test.
            if (where_clause.Length > 0)
            {
                where_clause += " AND s.DbBuildingNumber = " + building_number + " AND s.Grade <> 98 ";
            }
            else
            {
                where_clause = " WHERE s.DbBuildingNumber = " + building_number + " AND s.Grade <> 98 ";
            }
        }

        // Each starts with AND. When where_clause is empty these conditions follow the join's ON
        // clause instead of a WHERE, which for an inner JOIN removes the same rows.
        string where_clause_2 = " AND sm.IsBeenDeleted = 0 ";
        string where_clause_3 = " AND sm2.IsBeenDeleted = 0 ";

        string thresholds = "";
        string thresholds_2 = "";

        // Low-only mode first limits rows to medications with their notification threshold
        // enabled; the on-hand comparison happens later in C#.
        if (ddl_inclusion.SelectedValue == "LOW")
        {
            thresholds = " AND sm.NotificationThresholdEnabled = 1 ";
            thresholds_2 = " AND sm2.NotificationThresholdEnabled = 1 ";
        }

        // Both branches select the same columns in the same order, with blanks for fields that
        // user-defined medications lack. CurrAge truncates days lived divided by 365.25, so 3652
        // days gives 9.998 and then 9. OnHand starts at 0 and is overwritten by the summing loop.
        // ORDER BY sorts the combined result.
        DataTable students_meds_all_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName,', ',s.FirstName) AS StudentName " +
                                                                                ", s.StuRefNum " +
                                                                                ", s.StudentID " +
                                                                                ", s.Grade " +
                                                                                ", TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge " +
                                                                                ", sm.AutoSequenceID " +
                                                                                ", sm.ProductNdc " +
                                                                                ", meds.SubstanceName " +
                                                                                ", meds.ActiveNumeratorStrength " +
                                                                                ", meds.ActiveIngredUnit " +
                                                                                ", CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix) AS ProprietaryName " +
                                                                                ", CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName " +
                                                                                ", DATE_FORMAT(sm.DateSubmitted, '%c/%e/%Y') AS DateSubmitted " +
                                                                                ", sm.NotificationThreshold " +
                                                                                ", sm.Form " +
                                                                                ", sm.AsNeeded " +
                                                                                ", sm.Discontinued " +
                                                                                ", sm.Directions " +
                                                                                ", sm.Comment " +
                                                                                ", DATE_FORMAT(sm.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", 0 as OnHand " +
                                                                              "FROM " + tbl_student_medications + " sm " +
                                                                              "JOIN " + tbl_static_medications + " meds " +
                                                                              "ON meds.ProductNdc =  sm.ProductNdc " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON sm.StuRefNum = s.StuRefNum " + where_clause + where_clause_2 + thresholds +                                                                              

                                                                              "UNION " +

                                                                              "SELECT CONCAT(s.LastName,', ',s.FirstName) AS StudentName " +
                                                                                ", s.StuRefNum " +
                                                                                ", s.StudentID " +
                                                                                ", s.Grade " +
                                                                                ", TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge " +
                                                                                ", sm2.AutoSequenceID " +
                                                                                ", sm2.ProductNdc " +
                                                                                ", ''  AS SubstanceName " +
                                                                                ", udm.ProductStrength AS ActiveNumeratorStrength " +
                                                                                ", '' AS ActiveIngredUnit " +
                                                                                ", udm.ProductName AS ProprietaryName " +
                                                                                ", udm.ProductName AS MedicationName " +
                                                                                ", DATE_FORMAT(sm2.DateSubmitted, '%c/%e/%Y') AS DateSubmitted " +
                                                                                ", sm2.NotificationThreshold " +
                                                                                ", sm2.Form " +
                                                                                ", sm2.AsNeeded " +
                                                                                ", sm2.Discontinued " +
                                                                                ", sm2.Directions " +
                                                                                ", sm2.Comment " +
                                                                                ", DATE_FORMAT(sm2.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", 0 as OnHand " +
                                                                              "FROM " + tbl_student_medications + " sm2 " +
                                                                              "JOIN " + tbl_medications_user_defined + " udm " +
                                                                              "ON CAST(udm.AutoSequenceID AS char) =  sm2.ProductNdc " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON sm2.StuRefNum = s.StuRefNum " + where_clause + where_clause_3 + thresholds_2 +
                                                                              "ORDER BY StudentName, MedicationName;");

        // Loads every transaction across the year table with no date or student filter. UNION ALL
        // keeps identical rows, so two transactions with the same medication, student, doses, date
        // and flag both count toward the total. IsBeenDeleted is selected so the loop can skip
        // deleted rows.
        DataTable transactions_dt = DataAccess.RunSqlQuerywithDataTable("SELECT t.ProductNdc " +
                                                                            ", t.StuRefNum " +
                                                                            ", t.Doses " +
                                                                            ", t.TransactionDate " +
                                                                            ", t.IsBeenDeleted " +
                                                                            ", meds.SubstanceName " +
                                                                            ", meds.ActiveNumeratorStrength " +
                                                                            ", meds.ActiveIngredUnit " +
                                                                            ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix) AS ProprietaryName " +
                                                                            ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName " +
                                                                            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                                                          "FROM " + tbl_studentmedicationtransactions + " t " +
                                                                          "JOIN " + tbl_students + " s " +
                                                                          "ON t.StuRefNum = s.StuRefNum " +
                                                                          "JOIN " + tbl_static_medications + " meds " +
                                                                          "ON t.ProductNdc = meds.ProductNdc " +
                                                                          
                                                                          "UNION ALL " +

                                                                          "SELECT t2.ProductNdc " +
                                                                            ", t2.StuRefNum " +
                                                                            ", t2.Doses " +
                                                                            ", t2.TransactionDate " +
                                                                            ", t2.IsBeenDeleted " +
                                                                            ", '' AS SubstanceName " +
                                                                            ", udm.ProductStrength AS ActiveNumeratorStrength " +
                                                                            ", '' AS ActiveIngredUnit " +
                                                                            ", udm.ProductName AS ProprietaryName " +
                                                                            ", udm.ProductName AS MedicationName " +
                                                                            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                                                          "FROM " + tbl_studentmedicationtransactions + " t2 " +
                                                                          "JOIN " + tbl_students + " s " +
                                                                          "ON t2.StuRefNum = s.StuRefNum " +
                                                                          "JOIN " + tbl_medications_user_defined + " udm " +
                                                                          "ON t2.ProductNdc = CAST(udm.AutoSequenceID AS char) " +
                                                                          "ORDER BY StudentName;");

        // Compares every medication row with every transaction row, so the work grows with the
        // product of the two row counts.
        for (int i = 0; i < students_meds_all_dt.Rows.Count; i++)
        {
            // Running total for this row only, reset for each student medication.
            double every_med_on_hand = 0;

            string row_productndc = students_meds_all_dt.Rows[i]["ProductNdc"].ToString();
            string row_stuRefNum = students_meds_all_dt.Rows[i]["StuRefNum"].ToString();

            for (int j =0; j<transactions_dt.Rows.Count; j++)
            {
                // if the student and the medication are the same as the one above
                string trans_productndc = transactions_dt.Rows[j]["ProductNdc"].ToString();
                string trans_stuRefNum = transactions_dt.Rows[j]["StuRefNum"].ToString();
                
                // A transaction counts only when both ProductNdc and StuRefNum match as strings,
                // so the same product held by two students is tallied separately.
                if (trans_productndc == row_productndc 
                    && trans_stuRefNum == row_stuRefNum)
                {
                    // Doses is converted before the deleted check, so every matched row's value is
                    // read even when it is then skipped.
                    double transaction_doses = System.Convert.ToDouble(transactions_dt.Rows[j]["Doses"]);
                    // Deleted transactions add nothing, but a match still writes OnHand. With
                    // matched doses of 30 and -2 and a deleted -2, OnHand ends at 28, and rows
                    // with no match keep the query's 0.
                    if(System.Convert.ToBoolean(transactions_dt.Rows[j]["IsBeenDeleted"]) == false)
                    {
                        every_med_on_hand += transaction_doses;
                    }

                    // add to the inventory report table: students_meds_all_dt -- even if the data table
                    // is filtered down to low on the report, it won't matter because an addition of something that
                    // is already below will keep it below - the projected amount will be accurate because thats how
                    // the inventory report selects/filters also - any record added will exactly equal the amount we 
                    // are adding to it
                    students_meds_all_dt.Rows[i]["OnHand"] = every_med_on_hand;
                }
            }

        }

        // delete rows which are showing for greater than exclusion
        if (ddl_inclusion.SelectedValue == "LOW")
        {
            // Low-only pass that removes rows whose on-hand count is at or above their threshold,
            // leaving the medications that need restocking.
            for (int i = 0; i < students_meds_all_dt.Rows.Count; i++)
            {
                // Convert.ToInt32 rounds a double to the nearest integer, with halves going to the
                // even neighbour, so 4.5 becomes 4 and 5.5 becomes 6.
                int dose_on_hand = Convert.ToInt32(students_meds_all_dt.Rows[i]["OnHand"]);
                int threshold = Convert.ToInt32(students_meds_all_dt.Rows[i]["NotificationThreshold"]);
                // Example: with threshold 5, an OnHand of 5 is removed and an OnHand of 4 is kept.
                if (dose_on_hand >= threshold)
                {
                    // Delete marks the row rather than shifting the collection for rows already
                    // loaded, so the index loop still visits each row once.
                    students_meds_all_dt.Rows[i].Delete();
                }                

            }
            // Removes the rows marked deleted, so the repeater and the row count that enables
            // printing see only the kept rows.
            students_meds_all_dt.AcceptChanges();
        }

        // Suffixes for the heading; low-only and inactive settings give, for example, "Report of
        // All student medications inventory - below threshold (includes inactive students)".
        string only_low_text = "";
        string inactives = "";
        if (ddl_inclusion.SelectedValue == "LOW")
        {
            only_low_text = " - below threshold";
        }
        if (chk_include_inactives.Checked == true)
        {
            inactives = " (includes inactive students)";
        }
        fullsubhead = "Report of " + settings_info + " student medications inventory" + only_low_text + inactives;

        rpt_blank_records.DataSource = students_meds_all_dt;
        rpt_blank_records.DataBind();

        // Printing is enabled only when at least one row survives the filters.
        if (students_meds_all_dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        lbl_subheader.Text = fullsubhead;
        lbl_subheader.Visible = true;

        // Both panels are refreshed explicitly so the results and the search controls redraw after
        // a partial postback.
        update_panel_data.Update();
        update_panel_search.Update();
    }    
    /// <summary>
    /// Defaults are "ALL" for inclusion and "0" for inactives; only a stored "1" checks the box.
    /// </summary>
    protected void LoadMedicationInventoryPrefs()
    {
        ddl_inclusion.SelectedValue = Common.LoadPreference("MedicationInventoryInclusion", "ALL");
        chk_include_inactives.Checked = (Common.LoadPreference("MedicationInventoryInactives", "0") == "1") ? true : false;        
    }
    /// <summary>
    /// Writes the checkbox as "1" or "0", the same values LoadMedicationInventoryPrefs compares
    /// against.
    /// </summary>
    protected void SaveMedicationInventoryPrefs()
    {
        Common.SavePreference("MedicationInventoryInclusion", ddl_inclusion.SelectedValue);
        string include_inactives = (chk_include_inactives.Checked == true) ? "1" : "0";
        Common.SavePreference("MedicationInventoryInactives", include_inactives);
    }
}
