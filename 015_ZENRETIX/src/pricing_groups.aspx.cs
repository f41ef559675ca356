/*
 * Lets a user view and edit pricing groups, each a from-grade to to-grade interval, and keeps
 * existing lunch transactions in step with them. Page_Load sets the edit right once, keeps it in
 * ViewState, and records the purchase transaction count in a hidden field. LoadPrices binds the
 * grid, and CheckGrades lists any district grades that no interval covers. Editing a row fills two
 * grade drop-downs from LoadGradesAllDistrict; updating validates and saves the new interval, then
 * reprices the transactions of that group's students. Deleting clears the interval rather than
 * removing the row, and each change ends by rebinding the grid and rechecking coverage.
 */
using PrireTia;
using TelmeLio;
using SelroTro;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class pricing_groups : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the right worked out on the first load survives postbacks; it reads as
    /// false until something has been stored.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)this.ViewState["edit_allowed"];
        }
        set
        {
            this.ViewState["edit_allowed"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(this.Page.IsPostBack))
        {
            // Set only on the first request, and later postbacks read the stored value. The
            // district login check runs after the privilege check, so it wins: even a privileged
            // user is made read-only and shown a specific message.
            this.edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);
            if (!(this.edit_allowed))
            {
                this.lbl_Read_Only.Visible = true;
            }
            if (!(Lic_Specs.LoggedIntoDistrict()))
            {
                this.edit_allowed = false;
                this.lbl_Read_Only.Visible = true;
                this.lbl_Read_Only.Text = "Read Only. Please log into the District to make changes to Pricing Groups.";
            }

            this.lbl_warning_message.Visible = false;

            this.btn_print.Enabled = false;

            // Stored in a hidden field so gv_main_RowEditing can later decide, without a query,
            // whether to ask for confirmation before a price change.
            int transaction_count_to_date = Lunch.GetPurchaseTransactionCount();
            hdn_transaction_count.Value = (transaction_count_to_date.ToString());


            LoadPrices();
        }

        // Runs on every request, postbacks included, so the missing-grade warning follows the
        // current intervals.
        CheckGrades();
    }

    protected void LoadPrices()
    {
        string prices_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        // PricingGroupNumber is the ID plus one, for display, and the grades are cast to text for
        // the grid.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT (PricingGroupID + 1) AS PricingGroupNumber , PricingGroupID , CAST(FromGrade AS CHAR) AS FromGrade , CAST(ToGrade AS CHAR) AS ToGrade , FromGradeDescription , ToGradeDescription FROM " + prices_table_name + ";");

        if (dt.Rows.Count > 0)
        {
            this.btn_print.Enabled = true;
        }

        // The first column holds the edit and delete commands and is hidden when the user cannot
        // edit; gv_main_RowEditing expects the update link in this column.
        gv_main.Columns[0].Visible = this.edit_allowed;
        gv_main.DataSource = dt;
        gv_main.DataBind();

        // Both panels are refreshed explicitly so partial-page postbacks show the rebound grid and
        // the print button state.
        this.update_panel_main.Update();
        this.update_panel_top.Update();
    }

    /// <summary>
    /// Returns one row for each grade found among the year's students, excluding 0 and 98, plus one
    /// row for each kindergarten group used by grade-0 students, with its GradeNumber taken from
    /// the kindergarten group table. KindergartenGroupType is 0 for ordinary grades, so callers can
    /// tell the two kinds apart, and UNION drops duplicate rows. Rows are ordered by GradeNumber,
    /// which is also the value the grade drop-downs post back.
    /// </summary>
    public static DataTable LoadGradesAllDistrict()
    {
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergarten_groups_table_name = "static_kindergartengroups";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DISTINCT " +
                "CAST(Grade AS CHAR) AS Grade , " +
                "Grade AS GradeNumber , " +
                "0 AS KindergartenGroupType " +
                    "FROM " + students_table_name + " WHERE Grade NOT IN (0,98) " +
            "UNION " +
            "SELECT DISTINCT " +
                "KindergartenGroupTypeDescription AS Grade , " +
                "x.KindergartenGroupGradeValue AS GradeNumber , " +
                "x.KindergartenGroupType " +
                    "FROM " + students_table_name + " s JOIN " + kindergarten_groups_table_name + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.Grade = 0 ORDER BY GradeNumber;");
        return dt;
    }

    /// <summary>
    /// Flags each grade from LoadGradesAllDistrict whose GradeNumber falls in no pricing group's
    /// inclusive FromGrade to ToGrade range. For example, with intervals 1-5 and 6-8 and grades 1
    /// to 9, only grade 9 is listed. The label is hidden first and shown only when something is
    /// missing, and its text is rebuilt after each miss so it ends up holding the whole list.
    /// </summary>
    protected void CheckGrades()
    {
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string prices_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        string missing_grades_list = "";
        string warning_message = "The following grades are not accounted for in the pricing intervals: " + missing_grades_list + " ";

        DataTable grades_dt = LoadGradesAllDistrict();
        DataTable pricing_groups_dt = Lunch.LoadPricingGroups();
        this.lbl_warning_message.Visible = false;

        for (int x = 0; x < grades_dt.Rows.Count; x++)
        {
            int this_grade_number = Convert.ToInt32(grades_dt.Rows[x]["GradeNumber"]);

            bool grade_is_accounted_for = false;

            for (int y = 0; y < pricing_groups_dt.Rows.Count; y++)
            {
                int this_from_grade = Convert.ToInt32(pricing_groups_dt.Rows[y]["FromGrade"]);
                int this_to_grade = Convert.ToInt32(pricing_groups_dt.Rows[y]["ToGrade"]);

                if (this_grade_number >= this_from_grade && this_grade_number <= this_to_grade)
                {
                    grade_is_accounted_for = true;
                    break;
                }
            }

            if (grade_is_accounted_for == false)
            {
                string this_grade_text = grades_dt.Rows[x]["Grade"].ToString();
                missing_grades_list = missing_grades_list + this_grade_text + " ";
                this.lbl_warning_message.Visible = true;
                this.lbl_warning_message.Text = warning_message + missing_grades_list;
            }
        }
    }

    protected void gv_main_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_main.EditIndex = e.NewEditIndex;
        LoadPrices();

        // EditIndex is set and the grid rebound first so this row renders with its edit template,
        // which holds the drop-downs and the text boxes carrying the current values.
        GridViewRow gr_row = gv_main.Rows[gv_main.EditIndex];

        DropDownList ddl_from_grade = (DropDownList)gr_row.FindControl("ddl_from_grade");
        string old_from_grade = ((TextBox)gr_row.FindControl("txt_from_grade")).Text;

        DropDownList ddl_to_grade = (DropDownList)gr_row.FindControl("ddl_to_grade");
        string old_to_grade = ((TextBox)gr_row.FindControl("txt_to_grade")).Text;

        // Both drop-downs show the grade text, post the GradeNumber, and start on the row's
        // current from and to values.
        DataTable grades_dt = LoadGradesAllDistrict();

        ddl_from_grade.DataTextField = "Grade";
        ddl_from_grade.DataValueField = "GradeNumber";
        ddl_from_grade.DataSource = grades_dt;
        ddl_from_grade.DataBind();
        ddl_from_grade.SelectedValue = old_from_grade;

        ddl_to_grade.DataTextField = "Grade";
        ddl_to_grade.DataValueField = "GradeNumber";
        ddl_to_grade.DataSource = grades_dt;
        ddl_to_grade.DataBind();
        ddl_to_grade.SelectedValue = old_to_grade;

        string from_grade_clientId = ddl_from_grade.ClientID.ToString();
        string to_grade_clientId = ddl_to_grade.ClientID.ToString();

        // add a warning to the Update button if there are already purchase transactions.
        if ((Convert.ToInt32(this.hdn_transaction_count.Value)) > 0 && gr_row.RowIndex >= 0)
        {
            // The first control of the first cell is taken as the update link. Its client click
            // now posts the Update command for this row only when ConfirmPriceChange returns true,
            // and cancels the click otherwise.
            var btn_update = (LinkButton)gr_row.Cells[0].Controls[0];

            btn_update.OnClientClick = "if (ConfirmPriceChange()) {__doPostBack('" + gv_main.UniqueID + "','Update$" + gr_row.RowIndex.ToString() + "')} else { return false;};";
        }
    }

    protected void gv_main_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow gr_row = gv_main.Rows[this.gv_main.EditIndex];
        // Setting EditIndex to -1 and rebinding returns every row to display mode.
        this.gv_main.EditIndex = -1;
        LoadPrices();
    }

    /// <summary>
    /// Validates the edited interval, saves it, and then reprices every non-deleted transaction of
    /// the students who now fall inside it. The method returns early with a browser alert, and
    /// writes nothing, when the from grade is above the to grade or when the interval meets another
    /// group's interval.
    /// </summary>
    protected void gv_main_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

        string prices_mealdefs_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
        string prices_alacartedef_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string transactions_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string pricing_groups_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        // The session user object supplies the name written to the warning log after the save.
        string user_full_name = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        GridViewRow gr_row = this.gv_main.Rows[e.RowIndex];
        int row_index = gr_row.RowIndex;

        int this_pricing_group_id = Convert.ToInt32(((Label)gr_row.FindControl("lbl_pricing_group_id")).Text);

        //this is a drop down
        DropDownList ddl_from_grade = (DropDownList)gr_row.FindControl("ddl_from_grade");
        int from_grade_new = Convert.ToInt32(ddl_from_grade.SelectedValue);
        string from_grade_description = ddl_from_grade.SelectedItem.Text;

        DropDownList ddl_to_grade = (DropDownList)gr_row.FindControl("ddl_to_grade");
        int to_grade_new = Convert.ToInt32(ddl_to_grade.SelectedValue);
        string to_grade_description = ddl_to_grade.SelectedItem.Text;

        //From grades have to be less or equal than to grades
        if (from_grade_new > to_grade_new)
        {
            ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "GradeLevelError", "<script language='javascript'>alert('To Grade must be greater than or equal to From Grade.'); </script>", false);
            return;
        }

        // Pull in existing intervals to see if there is anything that overlaps.

        DataTable db_interval_dt = DataAccess.RunSqlQuerywithDataTable("SELECT PricingGroupID , FromGrade , FromGradeDescription , ToGrade , ToGradeDescription FROM " + pricing_groups_table_name + " WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL AND PricingGroupID <> " + this_pricing_group_id.ToString() + " ORDER BY FromGrade ASC;");

        for (int x = 0; x < db_interval_dt.Rows.Count; x++)
        {
            int db_record_fromgrade = Convert.ToInt32(db_interval_dt.Rows[x]["FromGrade"]);
            int db_record_tograde = Convert.ToInt32(db_interval_dt.Rows[x]["ToGrade"]);

            // An overlap is found when either end of the new interval lies inside an existing
            // interval. For example, with an existing 1-5 and a new 4-8, the 8 is outside but the
            // 4 is inside, so the update is refused and the grid leaves edit mode.
            if ((db_record_fromgrade <= to_grade_new && to_grade_new <= db_record_tograde) || (db_record_fromgrade <= from_grade_new && from_grade_new <= db_record_tograde))
            {
                this.gv_main.EditIndex = -1;
                LoadPrices();
                CheckGrades();
                ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "GradeIntervalError", "<script language='javascript'>alert('Price Group Grade Intervals cannot overlap.'); </script>", false);
                return;
            }


        }


        string set_from_to_sql = "";
        string price_where_clause = "";

        DataTable grade_range_dt = LoadGradesAllDistrict();

        // Looks up the KindergartenGroupType of the chosen from and to grades in the district
        // grade list, where ordinary grades have 0. Each lookup takes the first match, so the
        // chosen GradeNumber has to be in that list.
        int old_kinder_int = Convert.ToInt32(grade_range_dt.Select("GradeNumber = " + from_grade_new.ToString())[0]["KindergartenGroupType"]);
        int new_kinder_int = Convert.ToInt32(grade_range_dt.Select("GradeNumber = " + to_grade_new.ToString())[0]["KindergartenGroupType"]);

        if (from_grade_new < 0 && to_grade_new < 0)   // from kindergarten to kindergarten for students; there is no record for students in grade zero though
        {
            // When the to end has type 0, the range runs from the from group's type up to 6 and
            // also takes grade-0 students with group 0.
            if (old_kinder_int != 0 && new_kinder_int == 0)
            {
                price_where_clause = price_where_clause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + old_kinder_int.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                price_where_clause = price_where_clause + "AND s.KindergartenGroup BETWEEN " + old_kinder_int.ToString() + " AND " + new_kinder_int.ToString() + " AND s.Grade = 0 ";
            }
        }
        else if (from_grade_new < 0 && to_grade_new >= 0) // from kindergarten to a grade level
        {
            // Takes grade-0 students with groups from the from group's type up to 6, plus grade-0
            // students with group 0, plus grades 1 to the to grade. With type 0, only grade-0
            // students with group 0 are taken before grade 1 onward.
            if (old_kinder_int != 0)
            {
                price_where_clause = price_where_clause + "AND (((s.KindergartenGroup BETWEEN " + old_kinder_int.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + to_grade_new.ToString() + ")) ";
            }
            else
            {
                price_where_clause = price_where_clause + "AND ((s.KindergartenGroup = " + old_kinder_int.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + to_grade_new.ToString() + ")) ";
            }

        }
        else   // from normal grade level ot another normal grade level
        {
            // Ordinary grades only, so 3 to 5 adds "AND s.Grade BETWEEN 3 AND 5 ". Every branch
            // starts with AND and ends with a space so the clause can be appended to any later
            // WHERE.
            price_where_clause = price_where_clause + "AND s.Grade BETWEEN " + from_grade_new.ToString() + " AND " + to_grade_new.ToString() + " ";
        }

        // One UPDATE for each meal price row of this group is concatenated into a single batch.
        // Each one sets the price group and the negated student cost on the matching non-deleted
        // transactions of students in the range.
        DataTable db_meal_prices_dt = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , MealID , StuCost FROM " + prices_mealdefs_table_name + " WHERE PriceGroupId = " + this_pricing_group_id.ToString() + ";");

        string transaction_string_update_meal_students = "";
        string transaction_string_update_alacarte_students = "";

        for (int m = 0; m < db_meal_prices_dt.Rows.Count; m++)
        {
            int this_meal_time_id = Convert.ToInt32(db_meal_prices_dt.Rows[m]["MealTimeID"]);
            int this_meal_id = Convert.ToInt32(db_meal_prices_dt.Rows[m]["MealID"]);
            int this_stu_cost = Convert.ToInt32(db_meal_prices_dt.Rows[m]["StuCost"]);
            this_stu_cost = this_stu_cost * -1; //Cost is 55 in the db and -55 in the lunch record

            // The transaction type matched is the meal ID plus an offset that differs when
            // MealTimeID is 0; for meal ID 3 that gives 103 or 203.
            if (this_meal_time_id == 0)
            {
                int this_transaction_type = this_meal_id + 100;
                transaction_string_update_meal_students = transaction_string_update_meal_students + "UPDATE " + transactions_table_name + " slt, " + students_table_name + " s SET slt.PriceGroup = " + this_pricing_group_id.ToString() + " , slt.Amount = " + this_stu_cost.ToString() + " , slt.UpdateDate = Now() WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType = " + this_transaction_type.ToString() + " AND slt.IsBeenDeleted = 0 " + price_where_clause + ";";
            }
            else
            {
                int this_transaction_type = this_meal_id + 200;
                transaction_string_update_meal_students = transaction_string_update_meal_students + "UPDATE " + transactions_table_name + " slt, " + students_table_name + " s SET slt.PriceGroup = " + this_pricing_group_id.ToString() + " , slt.Amount = " + this_stu_cost.ToString() + " , slt.UpdateDate = Now() WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType = " + this_transaction_type.ToString() + " AND slt.IsBeenDeleted = 0 " + price_where_clause + ";";
            }
        }

        DataTable db_alacarte_prices_dt = DataAccess.RunSqlQuerywithDataTable("SELECT PriceGroupID , MealTimeID , AlaCarteID , StuCost FROM " + prices_alacartedef_table_name + " WHERE PriceGroupId = " + this_pricing_group_id.ToString() + ";");
        for (int a = 0; a < db_alacarte_prices_dt.Rows.Count; a++)
        {
            int this_meal_time_id = Convert.ToInt32(db_alacarte_prices_dt.Rows[a]["MealTimeID"]);
            int this_alacarte_id = Convert.ToInt32(db_alacarte_prices_dt.Rows[a]["AlaCarteID"]);
            int this_stu_cost = Convert.ToInt32(db_alacarte_prices_dt.Rows[a]["StuCost"]);
            this_stu_cost = this_stu_cost * -1; //Cost is 55 in the db and -55 in the lunch record

            // Same pattern for à la carte items with their own offsets, so item 2 gives 123 or
            // 223.
            if (this_meal_time_id == 0)
            {
                int this_transaction_type = this_alacarte_id + 121;
                transaction_string_update_alacarte_students = transaction_string_update_alacarte_students + "UPDATE " + transactions_table_name + " slt, " + students_table_name + " s SET slt.PriceGroup = " + this_pricing_group_id.ToString() + " , slt.Amount = " + this_stu_cost.ToString() + " , slt.UpdateDate = Now() WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType = " + this_transaction_type.ToString() + " AND slt.IsBeenDeleted = 0 " + price_where_clause + ";";
            }
            else
            {
                int this_transaction_type = this_alacarte_id + 221;
                transaction_string_update_alacarte_students = transaction_string_update_alacarte_students + "UPDATE " + transactions_table_name + " slt, " + students_table_name + " s SET slt.PriceGroup = " + this_pricing_group_id.ToString() + " , slt.Amount = " + this_stu_cost.ToString() + " , slt.UpdateDate = Now() WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType = " + this_transaction_type.ToString() + " AND slt.IsBeenDeleted = 0 " + price_where_clause + ";";
            }
        }

        // Transactions of the listed types get only the new price group, and their Amount is left
        // as it is.
        string update_non_priced_meals_sql = "UPDATE " + transactions_table_name + " slt, " + students_table_name + " s SET slt.PriceGroup = " + this_pricing_group_id.ToString() + " , slt.UpdateDate = Now() WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20) AND slt.IsBeenDeleted = 0 " + price_where_clause + ";";

        // ok - now put it all together
        // we need to issue the grade interval change first, in case one of the later sql statements fails and then it will no find any records
        set_from_to_sql = "UPDATE " + pricing_groups_table_name + " SET FromGrade = " + from_grade_new.ToString() + " , ToGrade = " + to_grade_new.ToString() + " , FromGradeDescription = '" + from_grade_description.Replace("'", "''") + "' , ToGradeDescription = '" + to_grade_description.Replace("'", "''") + "' WHERE PricingGroupId = " + this_pricing_group_id.ToString() + ";";

        // The interval update and its log entry come first, and the repricing batches then run as
        // separate calls.
        if (set_from_to_sql != "")
        {
            DataAccess.RunNonQueryTransaction(set_from_to_sql);
            int year1 = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int year2 = year1 + 1;
            // The session year and the next one form a two-digit school year label; for example,
            // 2023 gives "23-24".
            string schoolYear = String.Format("{0:00}-{1:00}", year1 % 100, year2 % 100);
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Pricing Groups have been updated by " + user_full_name + " in year " + schoolYear + ".");
        }
        if (transaction_string_update_meal_students != "")
        {
            DataAccess.RunNonQueryTransaction(transaction_string_update_meal_students);
        }

        //We have to deal with the alacartes differently
        if (transaction_string_update_alacarte_students != "")
        {
            // The extra statement is limited to this group's transactions for students matching
            // the range. WHERE 1 = 1 lets the clause, which starts with AND, follow directly. It
            // runs in the same call as the à la carte updates, after them.
            string update_non_priced_alacarte_sql = Lunch.BuildRepriceStatusPricedAlaCartesSql(transactions_table_name, "t.PriceGroup = " + this_pricing_group_id.ToString() + " AND t.StuRefNum IN (SELECT s.StuRefNum FROM " + students_table_name + " s WHERE 1 = 1 " + price_where_clause + ")", "t.LunchStatus", user_full_name);
            DataAccess.RunNonQueryTransaction(transaction_string_update_alacarte_students + update_non_priced_alacarte_sql);
        }

        if (update_non_priced_meals_sql != "")
        {
            DataAccess.RunNonQueryTransaction(update_non_priced_meals_sql);
        }

        // Leaves edit mode and rebinds so the saved interval and any new coverage warning show.
        this.gv_main.EditIndex = -1;
        LoadPrices();
        CheckGrades();
    }

    /// <summary>
    /// Does not delete the group. It clears the group's grade interval to NULL, which also removes
    /// it from the overlap check in gv_main_RowUpdating.
    /// </summary>
    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string prices_table_name = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");


        
        string students_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        string user_full_name = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        GridViewRow gr_row = this.gv_main.Rows[e.RowIndex];

        int this_pricing_group_id = Convert.ToInt32(((Label)gr_row.FindControl("lbl_pricing_group_id")).Text);

        // Refuses the clear when any grade-98 student row names this group in AdultPriceGroupID,
        // which the alert reports as adult records.
        string adults_with_pricegroup_sql = "SELECT StuRefNum FROM " + students_table_name + " WHERE Grade = 98 AND AdultPriceGroupID = " + this_pricing_group_id.ToString() + ";";
        DataTable adults_with_pricegroup_dt = DataAccess.RunSqlQuerywithDataTable(adults_with_pricegroup_sql);
        if (adults_with_pricegroup_dt.Rows.Count>0)
        {
            ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(System.Web.UI.Page), "AdultsUsingPriceGroup", "<script language='javascript'>alert('Unable to delete, there are adult records using this price group.'); </script>", false);
            return;
        }

        string reset_pricing = "UPDATE " + prices_table_name + " SET FromGrade = NULL , FromGradeDescription = NULL , ToGrade = NULL , ToGradeDescription = NULL WHERE PricingGroupId = " + this_pricing_group_id.ToString() + ";";
        DataAccess.RunNonQueryTransaction(reset_pricing);

        int year1 = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int year2 = year1 + 1;
        string schoolYear = String.Format("{0:00}-{1:00}", year1 % 100, year2 % 100);
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Pricing Groups have been updated by " + user_full_name + " in year " + schoolYear + ".");
        // Rebinds the grid and reruns the coverage check so the cleared interval shows at once.
        LoadPrices();
        CheckGrades();
    }

}
