/*
 * Shows every school day of the current year in a grid with its special attendance code, and lets
 * the user change one day or fill from one day through the last day, for one grade group or for
 * all grade groups at once. Each grid load (LoadAttendanceData for one grade,
 * LoadAttendanceDataAllGrades for "all") queries SysInfo_SpecialAtt against the year's day table,
 * rebinds gv_days, keeps the largest day number in view state and refreshes the update panel.
 * Every change is written through GetSpecialAtt_AttCode_InsertUpdateSQL, which builds one upsert
 * statement per day, and UpdateAllAttCodes repeats that for each of 19 grade groups. After each
 * change the page leaves edit mode and reloads the grid for the grade picked in ddl_grade.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;

using System.Globalization;

using TelmeLio;
using ZENRETIXEmail;
using GalmeNia;
using ZENRETIX_SQL_Thread_Safe;
using PrinoTec;

public partial class edit_special_days : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state so it survives postbacks; it reads as false until Page_Load sets it on
    /// the first request.
    /// </summary>
    public Boolean edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null) return false;
            return (Boolean)this.ViewState["edit_allowed"];
        }
        set { this.ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Day number of the last row of the most recent grid load, kept in view state; btn_Fill_Click
    /// and UpdateAllAttCodes use it as the inclusive end of a fill. Before any load has set it, it
    /// reads 0.
    /// </summary>
    public int pLargestDayNumber
    {
        get
        {
            if (this.ViewState["pLargestDayNumber"] == null) return 0;
            return (int)this.ViewState["pLargestDayNumber"];
        }
        set { this.ViewState["pLargestDayNumber"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // When a district login is active, the in-district panel is shown and the method
            // returns before the privilege check and grid load below; only the other branch goes
            // on to load data.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }

            // The result also sets the grid's edit button below. Because this block runs only on
            // the first request, the setting then carries over to later postbacks.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(1);
          
            if (!edit_allowed)
            {
                this.lbl_Read_Only.Visible = true;
            }
            
            this.gv_days.AutoGenerateEditButton = edit_allowed;

            lbl_mixed.Visible = false;
            // The "all" value switches to the combined query over every grade group; any other
            // value is passed on as the grade group code.
            if (this.ddl_grade.SelectedValue.Equals("all"))
            {
                LoadAttendanceDataAllGrades();
            }
            else
            {
                LoadAttendanceData(this.ddl_grade.SelectedValue);
            }
        }
    }

    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clears any open edit row so the newly chosen grade's grid is not shown with a stale row
        // in edit mode.
        gv_days.EditIndex = -1;

        lbl_mixed.Visible = false;
        if (this.ddl_grade.SelectedValue.Equals("all"))
        {
            LoadAttendanceDataAllGrades();
        }
        else
        {
            LoadAttendanceData(this.ddl_grade.SelectedValue);
        }
    }

    protected void LoadAttendanceData(string GradeLevelName)
    {
        // The special-attendance table name is fixed, while the day table name is resolved per
        // school year by SqlTableDefinitions.
        string sysinfo_special_att = "SysInfo_SpecialAtt";
        string days_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
        // The session year is put into the SQL unquoted, so it must hold numeric text.
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // Converting the building number to int before it is put into the SQL means only a numeric
        // value reaches the query.
        int db_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The day table is on the preserved side of the RIGHT JOIN, so every day appears, and
        // IFNULL turns days with no saved code into 0. The grade, building and year filters sit in
        // the ON clause rather than a WHERE, so they limit which codes match without dropping
        // days.
        DataTable dt_DaysWithSpecialCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              "SELECT d.DayNumber , d.DayDate , IFNULL(sa.AttCode,0) AS AttCode , 'School All Day' AS Att_Code_Desc "
            + " FROM " + sysinfo_special_att + " sa RIGHT JOIN " + days_table_name + " d ON "
            + " sa.DayNumber = d.DayNumber AND sa.GradeGroup='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(GradeLevelName ?? "") + "' AND sa.DbBuildingNumber=" + db_building_number.ToString() + " AND sa.YearXXYY=" + yearXXYY
            + "  ORDER BY d.DayNumber ASC;");

        if (dt_DaysWithSpecialCode.Rows.Count > 0)
        {
            // The last row holds the largest day because of the ascending ORDER BY. With an empty
            // result the previous value is kept.
            this.pLargestDayNumber = Convert.ToInt16(dt_DaysWithSpecialCode.Rows[dt_DaysWithSpecialCode.Rows.Count - 1]["DayNumber"]);
        }

        // The description text is filled in only when more than one row came back. A single row
        // keeps the query's default "School All Day", and so does any code outside 0 to 3.
        if (dt_DaysWithSpecialCode.Rows.Count > 1)
        {
            for (int i = 0; i < dt_DaysWithSpecialCode.Rows.Count; i++)
            {
                string attcode = dt_DaysWithSpecialCode.Rows[i]["AttCode"].ToString();
                switch (Convert.ToInt64(attcode))
                {
                    case 0: dt_DaysWithSpecialCode.Rows[i]["Att_Code_Desc"] = "School All Day"; break;
                    case 1: dt_DaysWithSpecialCode.Rows[i]["Att_Code_Desc"] = "No School A.M."; break;
                    case 2: dt_DaysWithSpecialCode.Rows[i]["Att_Code_Desc"] = "No School P.M."; break;
                    case 3: dt_DaysWithSpecialCode.Rows[i]["Att_Code_Desc"] = "No School"; break;
                }
            }
        }

        this.gv_days.DataSource = dt_DaysWithSpecialCode;
        this.gv_days.DataBind();


        // The hidden field holds a grid row index, with -1 meaning none. A non-negative value
        // paints that row red after binding, so it must be below the number of bound rows.
        int row_with_concurrency_issue = Convert.ToInt16(this.hdn_concurrency_grid_row.Value);
        if (row_with_concurrency_issue >= 0)
        {
            this.gv_days.Rows[row_with_concurrency_issue].BackColor = System.Drawing.Color.Red;
        }

        // Refreshes only the days update panel, so the new grid reaches the browser on a partial
        // postback.
        this.update_panel_days.Update();
    }

    protected void gv_days_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The grid is rebound after EditIndex is set so that the chosen row renders with its edit
        // template. The controls looked up below exist only after that.
        this.gv_days.EditIndex = e.NewEditIndex;
        if (!this.ddl_grade.SelectedValue.Equals("all"))
        {
            LoadAttendanceData(this.ddl_grade.SelectedValue);
        }
        else
        {
            LoadAttendanceDataAllGrades();
        }
        
        GridViewRow gRow = this.gv_days.Rows[this.gv_days.EditIndex];

        // The row's current code, read before the dropdown is bound, so it can be preselected
        // below.
        String own_attcode = ((TextBox)gRow.FindControl("txt_att_code")).Text;

        DropDownList ddl_att_code = (DropDownList)gRow.FindControl("ddl_att_code");

        DataSet my_list = new DataSet();

        // The code list comes from special_days.xml next to the page and is read on every edit.
        // Its first table must have "value" and "name" columns.
        my_list.ReadXml(Server.MapPath("special_days.xml"));

        ddl_att_code.DataSource = my_list.Tables[0];
        ddl_att_code.DataValueField = "value";
        ddl_att_code.DataTextField = "name";
        ddl_att_code.DataBind();

        // After binding, SelectedValue is the first item's value. If that is "all", the first item
        // stays selected; otherwise the row's own code is picked.
        if (ddl_att_code.SelectedValue.Equals("all"))
        {
            ddl_att_code.SelectedIndex = 0;
        }
        else
        {
            ddl_att_code.SelectedValue = own_attcode;
        }

        ddl_att_code.Focus();
    }

    protected void gv_days_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.gv_days.EditIndex = -1;

        if (!this.ddl_grade.SelectedValue.Equals("all"))
        {
            LoadAttendanceData(this.ddl_grade.SelectedValue);
        }
        else
        {
            LoadAttendanceDataAllGrades();
        }
    }

    protected void gv_days_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

        // Needs the user object stored in session under "currUserObject"; its name is written into
        // UpdateUserName.
        CurrentUserSettings curr_user = (CurrentUserSettings)Session["currUserObject"];

        string login_user = curr_user.UserName;

        GridViewRow gRow = this.gv_days.Rows[e.RowIndex];

        int row_idx = gRow.RowIndex;

        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // Resetting to -1 before the reload below means no row is painted red after the save.
        this.hdn_concurrency_grid_row.Value = "-1";

        // Day number and new code both go through Convert.ToInt16, so they must be numeric text
        // that fits a short.
        int day_number = Convert.ToInt16(((TextBox)gRow.FindControl("txt_day_number")).Text);
        string att_code_original;

        att_code_original = ((TextBox)gRow.FindControl("txt_att_code_original")).Text;

        short new_attcode = Convert.ToInt16(((DropDownList)gRow.FindControl("ddl_att_code")).SelectedValue);

        if (!this.ddl_grade.SelectedValue.Equals("all"))
        {

          // Start and end are both day_number, so exactly one upsert statement is run for the
          // selected grade.
          TelmeLio.DataAccess.RunNonQueryTransaction(GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, Lic_Specs.CurrentBuildingSpecs().lic_Number, this.ddl_grade.SelectedValue, new_attcode.ToString(), day_number, day_number, login_user));

                // When real-time calendar events are enabled, the day number is turned into its
                // date through the year's day list. An UPDATE calendar event is then logged for
                // the grade, building, user and year.
                if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                {
                MySql.Data.MySqlClient.MySqlConnection myconn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myconn);
                string dateval = GetDateFromDayNumber(day_number.ToString(), dt_days);
                dateval = Common_thread_safe.ReformatDateForMySQL(dateval);

                string db_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                PrinoTec.RalvoBexEvents.LogRalvoBexCalendarEvent(myconn, "UPDATE", "Calendar", true, dateval, this.ddl_grade.SelectedValue, db_building_number, login_user, yearXXYY, "Edit Student Sensitive Data: ");
                }

            this.gv_days.EditIndex = -1;
            LoadAttendanceData(this.ddl_grade.SelectedValue);
            this.update_panel_days.Update();

            Session["MassagedDayNumber"] = "";

            this.gv_days.EditIndex = -1;
            LoadAttendanceData(this.ddl_grade.SelectedValue);
            this.update_panel_days.Update();
        }
        else
        {
            // The "= " range makes UpdateAllAttCodes use day_number as both start and end, so each
            // of the 19 grade groups gets one statement for this day.
            UpdateAllAttCodes((int)new_attcode, "= ", day_number);
            if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                {
                MySql.Data.MySqlClient.MySqlConnection myconn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myconn);
                string dateval = GetDateFromDayNumber(day_number.ToString(), dt_days);
                dateval = Common_thread_safe.ReformatDateForMySQL(dateval);

                string db_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                    // In this branch ddl_grade.SelectedValue is "all", so that is the grade value
                    // logged with the event.
                    PrinoTec.RalvoBexEvents.LogRalvoBexCalendarEvent(myconn, "UPDATE", "Calendar", true, dateval, this.ddl_grade.SelectedValue, db_building_number, login_user, yearXXYY, "Edit Student Sensitive Data: ");
                }
            

            // Leaves edit mode before the reload so the grid comes back read-only.
            this.gv_days.EditIndex = -1;

            LoadAttendanceDataAllGrades();

            this.update_panel_days.Update();

            Session["MassagedDayNumber"] = "";
        }
    }

    /// <summary>
    /// Scans all rows and compares DayNumber as text, so day "5" matches a DayNumber of 5. If
    /// several rows match, the last one wins; with no match it returns an empty string.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string ret_val = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                ret_val = dt_days.Rows[i]["DayDate"].ToString();
            }
        }

        return ret_val;
    }

    protected void btn_Fill_Click(object sender, EventArgs e)
    {
        CurrentUserSettings curr_user = (CurrentUserSettings)Session["currUserObject"];

        string login_user = curr_user.UserName;

        // Uses the row now in edit mode, so a row must be in edit (EditIndex not -1) when this
        // button is clicked. The day and code come from that row's controls.
        GridViewRow gRow = this.gv_days.Rows[this.gv_days.EditIndex];

        int row_idx = gRow.RowIndex;

        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        this.hdn_concurrency_grid_row.Value = "-1";

        int day_number = Convert.ToInt16(((TextBox)gRow.FindControl("txt_day_number")).Text);
        string att_code_original;

        att_code_original = ((TextBox)gRow.FindControl("txt_att_code_original")).Text;

        short new_attcode = Convert.ToInt16(((DropDownList)gRow.FindControl("ddl_att_code")).SelectedValue);
       
        if (!this.ddl_grade.SelectedValue.Equals("all"))
        {

            int start_number = Convert.ToInt16(day_number);
            // Filling runs from the edited day through the largest day of the last load,
            // inclusive. For example, editing day 170 with pLargestDayNumber 180 writes 11 upserts
            // for this grade.
            int end_number = pLargestDayNumber;

            string queries = GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, Lic_Specs.CurrentBuildingSpecs().lic_Number, this.ddl_grade.SelectedValue, new_attcode.ToString(), start_number, end_number, login_user);

            // The builder returns an empty string when the start day is past the end day (for
            // example when pLargestDayNumber is still 0), so nothing is run then.
            if (queries.Length > 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(queries);
            }

            this.gv_days.EditIndex = -1;
            LoadAttendanceData(this.ddl_grade.SelectedValue);
            this.update_panel_days.Update();

            Session["MassagedDayNumber"] = "";

            LoadAttendanceData(this.ddl_grade.SelectedValue);
        }
        else
        {
            // ">= " makes UpdateAllAttCodes fill from day_number through pLargestDayNumber for
            // each of the 19 grade groups.
            UpdateAllAttCodes((int)new_attcode, ">= ", day_number);

            this.gv_days.EditIndex = -1;

            LoadAttendanceDataAllGrades();

            this.update_panel_days.Update();

            Session["MassagedDayNumber"] = "";
        }
    }

    protected void LoadAttendanceDataAllGrades()
    {
        string sysinfo_special_att = "SysInfo_SpecialAtt";
        string days_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The days table is on the left of every LEFT JOIN, so each day appears once, and each
        // grade group's code is 0 when absent. KB's code fills the first column, AttCode. Columns
        // 1 to 3 are DayNumber, DayDate and the description. The other 18 groups take columns 4
        // onward, the order that GetDescriptionForAllGrades depends on.
        DataTable dt_DaysWithSpecialCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
               "SELECT IFNULL(kb.AttCode,0) AS AttCode, d.DayNumber AS DayNumber, d.DayDate AS DayDate, 'School All Day' AS Att_Code_Desc, IFNULL(ka.AttCode,0) AS KA, IFNULL(kc.AttCode,0) AS KC, IFNULL(kd.AttCode,0) AS KD, IFNULL(ec.AttCode,0) AS EC, IFNULL(hk.AttCode,0) AS HK, IFNULL(kg.AttCode,0) AS KG, IFNULL(t1.AttCode,0) AS t1, IFNULL(t2.AttCode,0) AS t2, IFNULL(t3.AttCode,0) AS t3, IFNULL(t4.AttCode,0) AS t4, IFNULL(t5.AttCode,0) AS t5, IFNULL(t6.AttCode,0) AS t6, IFNULL(t7.AttCode,0) AS t7, IFNULL(t8.AttCode,0) AS t8, IFNULL(t9.AttCode,0) AS t9, IFNULL(t10.AttCode,0) AS t10, IFNULL(t11.AttCode,0) AS t11, IFNULL(t12.AttCode,0) AS t12 "
              + " FROM " + days_table_name + " d LEFT JOIN " + sysinfo_special_att + " ka ON ka.DayNumber = d.DayNumber AND ka.YearXXYY=" + yearXXYY + " AND ka.GradeGroup='KA' AND ka.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " kb ON kb.DayNumber = d.DayNumber AND kb.YearXXYY=" + yearXXYY + " AND kb.GradeGroup='KB' AND kb.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " kc ON kc.DayNumber = d.DayNumber AND kc.YearXXYY=" + yearXXYY + " AND kc.GradeGroup='KC' AND kc.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " kd ON kd.DayNumber = d.DayNumber AND kd.YearXXYY=" + yearXXYY + " AND kd.GradeGroup='KD' AND kd.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " ec ON ec.DayNumber = d.DayNumber AND ec.YearXXYY=" + yearXXYY + " AND ec.GradeGroup='EC' AND ec.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " hk ON hk.DayNumber = d.DayNumber AND hk.YearXXYY=" + yearXXYY + " AND hk.GradeGroup='HK' AND hk.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " kg ON kg.DayNumber = d.DayNumber AND kg.YearXXYY=" + yearXXYY + " AND kg.GradeGroup='KG' AND kg.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t1 ON t1.DayNumber = d.DayNumber AND t1.YearXXYY=" + yearXXYY + " AND t1.GradeGroup='01' AND t1.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t2 ON t2.DayNumber = d.DayNumber AND t2.YearXXYY=" + yearXXYY + " AND t2.GradeGroup='02' AND t2.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t3 ON t3.DayNumber = d.DayNumber AND t3.YearXXYY=" + yearXXYY + " AND t3.GradeGroup='03' AND t3.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t4 ON t4.DayNumber = d.DayNumber AND t4.YearXXYY=" + yearXXYY + " AND t4.GradeGroup='04' AND t4.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t5 ON t5.DayNumber = d.DayNumber AND t5.YearXXYY=" + yearXXYY + " AND t5.GradeGroup='05' AND t5.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t6 ON t6.DayNumber = d.DayNumber AND t6.YearXXYY=" + yearXXYY + " AND t6.GradeGroup='06' AND t6.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t7 ON t7.DayNumber = d.DayNumber AND t7.YearXXYY=" + yearXXYY + " AND t7.GradeGroup='07' AND t7.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t8 ON t8.DayNumber = d.DayNumber AND t8.YearXXYY=" + yearXXYY + " AND t8.GradeGroup='08' AND t8.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t9 ON t9.DayNumber = d.DayNumber AND t9.YearXXYY=" + yearXXYY + " AND t9.GradeGroup='09' AND t9.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t10 ON t10.DayNumber = d.DayNumber AND t10.YearXXYY=" + yearXXYY + " AND t10.GradeGroup='10' AND t10.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t11 ON t11.DayNumber = d.DayNumber AND t11.YearXXYY=" + yearXXYY + " AND t11.GradeGroup='11' AND t11.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " LEFT JOIN " + sysinfo_special_att + " t12 ON t12.DayNumber = d.DayNumber AND t12.YearXXYY=" + yearXXYY + " AND t12.GradeGroup='12' AND t12.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
              + " ORDER BY d.DayNumber ASC;"
              );

        // The largest day is the last row because of the ascending sort; an empty result leaves
        // the previous value.
        if (dt_DaysWithSpecialCode.Rows.Count > 0)
        {
            this.pLargestDayNumber = Convert.ToInt16(dt_DaysWithSpecialCode.Rows[dt_DaysWithSpecialCode.Rows.Count - 1]["DayNumber"]);
        }

        for (int i = 0; i < dt_DaysWithSpecialCode.Rows.Count; i++)
        {
            // Each row's description is derived from all grade codes on that row, so it shows one
            // text only when the groups agree.
            dt_DaysWithSpecialCode.Rows[i]["Att_Code_Desc"] = GetDescriptionForAllGrades(i, dt_DaysWithSpecialCode);
        }

        this.gv_days.DataSource = dt_DaysWithSpecialCode;
        this.gv_days.DataBind();

        // Same red highlight as the single-grade load, driven by the hidden row index.
        int row_with_concurrency_issue = Convert.ToInt16(this.hdn_concurrency_grid_row.Value);
        if (row_with_concurrency_issue >= 0)
        {
            this.gv_days.Rows[row_with_concurrency_issue].BackColor = System.Drawing.Color.Red;
        }

        this.update_panel_days.Update();
    }

    /// <summary>
    /// Compares the first column (KB's code) with every column from index 4 on, which are the other
    /// 18 grade groups. On the first difference it shows lbl_mixed and returns "Varies By Grade*".
    /// For example, all 1 gives "No School A.M.", but t5 = 3 with the rest 1 gives the mixed text.
    /// </summary>
    protected string GetDescriptionForAllGrades(int idx, DataTable all_days)
    {
        int attcode = Convert.ToInt16(all_days.Rows[idx]["AttCode"]);

        for (int i = 4; i < all_days.Columns.Count; i++)
        {
            int curr_attCode = Convert.ToInt16(all_days.Rows[idx][i]);

            if (attcode != curr_attCode)
            {
                lbl_mixed.Visible = true;
                return "Varies By Grade*";
            }
        }

        switch (attcode)
        {
            case 0: return "School All Day";
            case 1: return "No School A.M.";
            case 2: return "No School P.M.";
            case 3: return "No School";
        }

        // Reached only when every group agrees on a code outside 0 to 3. This text has a space
        // before the asterisk, and lbl_mixed is not shown.
        return "Varies By Grade *";
    }

    protected void UpdateAllAttCodes(int special_value, string range, int day_number)
    {
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        string db_building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        CurrentUserSettings curr_user = (CurrentUserSettings)Session["currUserObject"];

        string login_user = curr_user.UserName;

        int start_number = day_number;
        int end_number;

        // Only the exact string ">= " (with trailing space) selects a fill to pLargestDayNumber;
        // any other value writes just day_number.
        if (range == ">= ")
        {
            end_number = pLargestDayNumber;
        }
        else
        {
            end_number = day_number;
        }

        // Statements for all 19 grade groups over the same day range are joined into one string.
        // For example, a fill from day 100 to 180 yields 81 × 19 = 1539 statements.
        string sql_queries = "";

        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "KA", special_value.ToString(), start_number, end_number, login_user); 
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "KB", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "KC", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "KD", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "EC", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "HK", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "KG", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "01", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "02", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "03", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "04", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "05", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "06", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "07", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "08", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "09", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "10", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "11", special_value.ToString(), start_number, end_number, login_user);
        sql_queries += GetSpecialAtt_AttCode_InsertUpdateSQL(yearXXYY, db_building, "12", special_value.ToString(), start_number, end_number, login_user);

        if (sql_queries.Length > 0)
        {
            string shorter_string = "";

            // Splitting on ';' works because every statement ends with one and the builder strips
            // ';' from the user name. The element after the final ';' is empty, which is why the
            // loop stops one short of the array length.
            string[] delimitedSql = sql_queries.Split(';');

            int insert_counter = 0;

            for (int i = 0; i < delimitedSql.Length - 1; i++)
            {
                shorter_string += delimitedSql[i] + ";";

                insert_counter += 1;

                // Statements are sent in batches of 1000 per RunNonQueryTransaction call. The
                // 1539-statement example runs as one batch of 1000 and then the 539 left over.
                if (insert_counter >= 1000 && shorter_string != "")
                {
                     TelmeLio.DataAccess.RunNonQueryTransaction(shorter_string);

                    shorter_string = "";

                    insert_counter = 0;
                }

            }

            // Sends the final partial batch; it is skipped when the statement count is an exact
            // multiple of 1000.
            if (insert_counter > 0 && shorter_string != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(shorter_string);

                shorter_string = "";

                insert_counter = 0;
            }
        }
    }

    // Grade string should be 01 and not just 1
    protected string GetSpecialAtt_AttCode_InsertUpdateSQL(string yearXXYY, string dbBuildingNumber, string gradeGroupID, string attCode, int start_day_number, int end_day_number, string login_user)
	{
        string sysinfo_special_att = "SysInfo_SpecialAtt";

        string return_sql = "";

        // Grade group and user name are escaped before quoting. The user name also loses any ';'
        // so UpdateAllAttCodes can split the joined string on semicolons. attCode, yearXXYY and
        // dbBuildingNumber go in unquoted and must be numeric text.
        string safe_grade_group = MySql.Data.MySqlClient.MySqlHelper.EscapeString(gradeGroupID ?? "");
        string safe_login_user = MySql.Data.MySqlClient.MySqlHelper.EscapeString(login_user ?? "").Replace(";", "");

        // The range is inclusive, giving one statement per day. Days 5 to 7 give three statements,
        // and a start past the end gives an empty string.
        for (int i = start_day_number; i <= end_day_number; i++)
        {
            // A new row gets InstructionalDayCode 0 plus the user and NOW(). On a duplicate key
            // only AttCode changes, so an existing row keeps its earlier UpdateUserName and
            // UpdateDate.
            return_sql += "INSERT INTO " + sysinfo_special_att 
                + " (DayNumber, AttCode, InstructionalDayCode, YearXXYY, DbBuildingNumber, GradeGroup, UpdateUserName, UpdateDate) VALUES"
                + "(" + i.ToString() + "," 
                + attCode + ",0,"
                + yearXXYY + ","
                + dbBuildingNumber + ","
                + "'" + safe_grade_group + "',"
                + "'" + safe_login_user + "',NOW()) ON DUPLICATE KEY UPDATE AttCode=" + attCode + ";";
        }

        return return_sql;
        }

}
