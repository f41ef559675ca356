/*
 * Copies special education, IEP and 504 plan fields from the prior school year's student table
 * into the current year's table, matching students by StuRefNum. On first load, Page_Load checks
 * the user's add/edit privilege, Iowa certification, whether the first and last days of school are
 * set, and whether a run is already recorded in preferences; the import button is enabled only
 * when the days are set and no run is recorded. Clicking import runs ImportSpecialEdPriorYear,
 * which writes each changed student and binds a summary. It then saves a preference record of the
 * run and refreshes the last-completed label. Every step takes the school year from
 * Session["schoolSpecsYear"], and saving and loading the run record use the same year and key
 * rule, which changes at 2025.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using MySql.Data.MySqlClient;

public partial class Iowa_ImportSpecialEducationFromPriorYear : System.Web.UI.Page
{
    /// <summary>
    /// Month/day/year text without zero padding, e.g. March 7, 2024 gives "3/7/2024"; it is built
    /// each time a page instance is created, so once per request.
    /// </summary>
    String todays_date = "" + DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value (null) into 0, which then fails the
            // year checks below rather than throwing.
            Int16 SchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

            // Response.Redirect with a single argument ends the response, so users without
            // add/edit rights never reach the checks below.
            if (!CurrentUserSettings.GetCurrentUserPriv((Int16)CurrentUserSettings.UsrPrivs.addEdit))
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // An uncertified year shows only the precertification panel and returns before any
            // button or label state is set.
            if (!DalmeVia.Certification.IsIowaCertified(SchoolYear))
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }

            lbl_date_description.Text = "";
            lbl_date_description.Visible = false;
            btn_import.Enabled = true;
            btn_import.ForeColor = System.Drawing.Color.Black;

            // Besides returning the result, checkDaysSet writes its own warning into
            // lbl_last_completed when a day is missing.
            bool DaysSet = checkDaysSet();
            if (!DaysSet)
            {
                pnl_first_day_message.Visible = true;
                lbl_first_day_missing.Text = "First and Last Days of School are not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                // Both branches register under the same script key, so only one of the two alerts
                // is ever added; the 2022 text also warns against running the import more than
                // once.
                if (SchoolYear == 2022)
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import. Please Note: this import should not be done more than once.'); </script>", false);
                else
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
                btn_import.Enabled = false;
            }

            //Is Data Verified?
            bool DataVerified = SetLastCompletedLabel();
            
            // Both branches give the same result: the button is enabled only when the days are set
            // and no run is recorded, e.g. DaysSet true and DataVerified true gives disabled. This
            // overrides the earlier disabling and the enabling done above.
            if (SchoolYear > 2022)
                btn_import.Enabled = DaysSet && !DataVerified;
            else
            {
                btn_import.Enabled = DaysSet;
                if (DataVerified)
                    btn_import.Enabled = false;
            }
            // Asks the update panel to refresh so the button and label states set above are sent
            // to the client.
            update_panel_import.Update();

        }
    }
    protected void btn_import_Click(object sender, EventArgs e)
    {
        int CurrentYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        int NextYear = CurrentYear + 1;
        // Years before 2018 only get an alert; nothing is imported or recorded.
        if (CurrentYear >= 2018)
        {
            // The import runs before the run record is saved, so if it throws, no run is recorded
            // and the button stays available.
            ImportSpecialEdPriorYear();

            //save the status of comparing to prior year
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The "{0:d}" format gives the short date of the current culture; this text is what
            // the last-completed label later shows.
            string today_str = string.Format("{0:d}", DateTime.Now);
            string date_value = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
            // Before 2025 the record is kept under the current year with the year added to the
            // key; from 2025 it is kept under the next year with a fixed key. For example, 2024
            // uses year 2024 and key ending "2024", while 2025 uses year 2026 and the plain key.
            // SetLastCompletedLabel reads with the same rule.
            if (CurrentYear < 2025)
                GalmeNia.Common_thread_safe.SaveKeyValueToPreference(CurrentYear, -1, "Iowa_ImportSpecialEducationFromPriorYear" + CurrentYear.ToString(), today_str, username, date_value, conn);
            else
                GalmeNia.Common_thread_safe.SaveKeyValueToPreference(NextYear, -1, "Iowa_ImportSpecialEducationFromPriorYear", today_str, username, date_value, conn);
            // Reloading the record shows who ran the import and when, and disables the button
            // against a second run.
            SetLastCompletedLabel();
            conn.Close();
        }
        else
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoData", "<script language='javascript'>alert('No import available for this year.'); </script>", false);

    }

    /// <summary>
    /// For each current-year student found in the prior year, copies the prior values wherever they
    /// differ, updates the row, and logs the changes for the summary repeater and labels.
    /// </summary>
    protected void ImportSpecialEdPriorYear()
    {

        Int16 CurrYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // Two-digit year pairs name the yearly tables, e.g. 2024 gives "2425" for the current year
        // and "2324" for the prior year.
        string CurrentYear = (CurrYear % 100).ToString() + ((CurrYear % 100) + 1).ToString();
        string PriorYear = ((CurrYear % 100) - 1).ToString() + ((CurrYear % 100)).ToString();
        int records_updated = 0;

        string prior_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", PriorYear);
        string current_year_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", CurrentYear);

        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Both queries read the same columns from their year's table and leave out grade 98; the
        // table name is added to the SQL text, not passed as a parameter.
        var dt_Students_Current_Year = TelmeLio.DataAccess.RunSqlQuerywithDataTable
        (@"SELECT
                s.StudentID
              , s.StuRefNum
              , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName
              , s.IsSpecialEducation
              , s.SpecialEdLevel
              , s.IepValue
              , s.SpecialEducationDate
              , s.IepDate
              , s.IepStaffedOutDate
              , s.IepEndDate
              , s.IsHas504Plan
              , s.Has504PlanDate FROM "
              + current_year_table + @" s 
                WHERE  s.Grade != 98
               ORDER BY s.LastName, s.FirstName;");


            var dt_Students_Prior_Year = TelmeLio.DataAccess.RunSqlQuerywithDataTable
            (@"SELECT
                s.StudentID
              , s.StuRefNum
              , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName
              , s.IsSpecialEducation
              , s.SpecialEdLevel
              , s.IepValue
              , s.SpecialEducationDate
              , s.IepDate
              , s.IepStaffedOutDate
              , s.IepEndDate
              , s.IsHas504Plan
              , s.Has504PlanDate FROM "
              + prior_year_table + @" s 
                WHERE  s.Grade != 98
               ORDER BY s.LastName, s.FirstName;");

        #region Build Updated DataTable
        // Collects one row per updated student, holding the name and the list of changed fields,
        // for the summary repeater.
        DataTable updated_records_dt = new DataTable();
        DataColumn MyDataColumn;
        MyDataColumn = new DataColumn();
        MyDataColumn.DataType = System.Type.GetType("System.String");
        MyDataColumn.ColumnName = "FULL_NAME";
        updated_records_dt.Columns.Add(MyDataColumn);
        MyDataColumn = new DataColumn();
        MyDataColumn.DataType = System.Type.GetType("System.String");
        MyDataColumn.ColumnName = "CHANGED";
        updated_records_dt.Columns.Add(MyDataColumn);
        #endregion Build Updated DataTable

        #region Build records compared DataTable
        DataTable records_compared_dt = new DataTable();
        DataColumn MyDataColumnTwo;
        MyDataColumnTwo = new DataColumn();
        MyDataColumnTwo.DataType = System.Type.GetType("System.String");
        MyDataColumnTwo.ColumnName = "FULL_NAME";
        records_compared_dt.Columns.Add(MyDataColumnTwo);
        MyDataColumnTwo = new DataColumn();
        MyDataColumnTwo.DataType = System.Type.GetType("System.String");
        MyDataColumnTwo.ColumnName = "CHANGED";
        records_compared_dt.Columns.Add(MyDataColumnTwo);
        #endregion Build records compared DataTable


        // Rows are processed one at a time, and each write is committed before the next student is
        // examined.
        for (int a = 0; a < dt_Students_Current_Year.Rows.Count; a++)
        {
            string student_name = "";
            string StuRefNum = "";
            string message_string = "";
            string special_ed = "";
            string special_ed_date = "";
            string iep_date = "";
            string iep_staffedout_date = "";
            string iep_renewal_date = "";
            string is_plan504 = "";
            string plan504_date = "";

            student_name = dt_Students_Current_Year.Rows[a]["FullName"].ToString();
            StuRefNum = dt_Students_Current_Year.Rows[a]["StuRefNum"].ToString();

            //Check to see if this student is in last year's database. If not then we will just skip.
            string SR_filter_query = "StuRefNum = " + StuRefNum;
            DataRow[] SR_rows;
            // DataTable.Select filters the prior-year rows in memory; if several match, only the
            // first, SR_rows[0], supplies the values.
            SR_rows = dt_Students_Prior_Year.Select(SR_filter_query);
            if (SR_rows.Length > 0)
            {
                bool updated = false;

                // Values are compared as the text DataRow.ToString gives, and the prior-year value
                // always replaces the current one when they differ.
                special_ed = dt_Students_Current_Year.Rows[a]["IsSpecialEducation"].ToString();
                string special_ed_prior_yr_check = SR_rows[0]["IsSpecialEducation"].ToString();
                Convert.ToBoolean(SR_rows[0]["IsSpecialEducation"]);
                if (special_ed != special_ed_prior_yr_check)
                {
                    special_ed = special_ed_prior_yr_check;
                    updated = true;
                    message_string = "SpecialEd = " + special_ed;
                }

                special_ed_date = dt_Students_Current_Year.Rows[a]["SpecialEducationDate"].ToString().Trim();
                string special_ed_date_prior_yr = SR_rows[0]["SpecialEducationDate"].ToString().Trim();
                // Dates are compared as formatted text, not as dates; both sides come through the
                // same ToString, so equal dates give equal text.
                if (special_ed_date != special_ed_date_prior_yr)
                {
                    special_ed_date = special_ed_date_prior_yr;
                    updated = true;
                    // Changed fields build a "; "-separated list, e.g. "SpecialEd = True; IEP date
                    // = 8/20/2023 12:00:00 AM".
                    if (message_string == "")
                        message_string = "SpecialEdDate = " + special_ed_date;
                    else
                        message_string = message_string + "; " + "SpecialEdDate = " + special_ed_date;
                }

                iep_date = dt_Students_Current_Year.Rows[a]["IepDate"].ToString();
                string iep_date_prior_yr = SR_rows[0]["IepDate"].ToString().Trim();
                if (iep_date != iep_date_prior_yr)
                {
                    iep_date = iep_date_prior_yr;
                    updated = true;
                    if (message_string == "")
                        message_string = "IEP date = " + iep_date;
                    else
                        message_string = message_string + "; " + "IEP date = " + iep_date;
                }

                iep_staffedout_date = dt_Students_Current_Year.Rows[a]["IepStaffedOutDate"].ToString().Trim();
                string iep_staffedout_date_prior_yr = SR_rows[0]["IepStaffedOutDate"].ToString().Trim();
                if (iep_staffedout_date != iep_staffedout_date_prior_yr)
                {
                    iep_staffedout_date = iep_staffedout_date_prior_yr;
                    updated = true;
                    if (message_string == "")
                        message_string = "IEP staffed out date = " + iep_staffedout_date;
                    else
                        message_string = message_string + "; " + "IEP staffed out date = " + iep_staffedout_date;
                }

                iep_renewal_date = dt_Students_Current_Year.Rows[a]["IepEndDate"].ToString().Trim();
                string iep_renewal_date_prior_yr = SR_rows[0]["IepEndDate"].ToString().Trim();
                if (iep_renewal_date != iep_renewal_date_prior_yr)
                {
                    iep_renewal_date = iep_renewal_date_prior_yr;
                    updated = true;
                    if (message_string == "")
                        message_string = "IEP renewal date = " + iep_renewal_date;
                    else
                        message_string = message_string + "; " + "IEP renewal date = " + iep_renewal_date;
                }

                is_plan504 = dt_Students_Current_Year.Rows[a]["IsHas504Plan"].ToString();
                string is_plan504_prior_yr = SR_rows[0]["IsHas504Plan"].ToString();
                // For example, if the prior year shows no 504 plan and the current year shows one,
                // neither the current flag nor the current date is compared here.
                if (Convert.ToBoolean(SR_rows[0]["IsHas504Plan"]) == true) //only update the 504 plan if it should be on
                {
                    if (is_plan504 != is_plan504_prior_yr)
                    {
                        is_plan504 = is_plan504_prior_yr;
                        updated = true;
                        if (message_string == "")
                            message_string = "504 plan = " + is_plan504;
                        else
                            message_string = message_string + "; " + "504 plan = " + is_plan504;
                    }

                    plan504_date = dt_Students_Current_Year.Rows[a]["Has504PlanDate"].ToString().Trim();
                    string plan504_date_prior_yr = SR_rows[0]["Has504PlanDate"].ToString().Trim();
                    if (plan504_date != plan504_date_prior_yr)
                    {
                        plan504_date = plan504_date_prior_yr;
                        updated = true;
                        if (message_string == "")
                            message_string = "504 date = " + plan504_date;
                        else
                            message_string = message_string + "; " + "504 date = " + plan504_date;
                    }
                }

                // A row is written only when at least one compared field differs, so running with
                // nothing changed writes nothing.
                if (updated == true)
                {
                    // Empty text becomes a database NULL; any other text is turned into a MySQL
                    // date string by the helper.
                    object special_ed_date_value = DBNull.Value;
                    if (special_ed_date != "")
                    {
                        special_ed_date_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(special_ed_date);
                    }
                    object iep_date_value = DBNull.Value;
                    if (iep_date != "")
                    {
                        iep_date_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(iep_date);
                    }
                    object iep_staffedout_date_value = DBNull.Value;
                    if (iep_staffedout_date != "")
                    {
                        iep_staffedout_date_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(iep_staffedout_date);
                    }
                    object iep_renewal_date_value = DBNull.Value;
                    if (iep_renewal_date != "")
                    {
                        iep_renewal_date_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(iep_renewal_date);
                    }
                    // If the 504 branch above was skipped, plan504_date is still empty here, so an
                    // update caused by other fields writes NULL to Has504PlanDate while
                    // IsHas504Plan keeps the current value.
                    object plan504_date_value = DBNull.Value;
                    if (plan504_date != "")
                    {
                        plan504_date_value = GalmeNia.Common_thread_safe.ReformatDateForMySQL(plan504_date);
                    }

                    // All seven fields are written together, whichever ones changed, along with
                    // the user name and time, for every current-year row with this StuRefNum.
                    string update_query = "UPDATE " + current_year_table + " SET IsSpecialEducation=@IsSpecialEducation, SpecialEducationDate=@SpecialEducationDate, IepDate=@IepDate, IepStaffedOutDate=@IepStaffedOutDate, IepEndDate=@IepEndDate, IsHas504Plan=@IsHas504Plan, Has504PlanDate=@Has504PlanDate, UpdateUsername=@UpdateUsername, UpdateDate=NOW() WHERE StuRefNum=@StuRefNum;";
                    // Each student gets its own connection and transaction, so updates already
                    // committed stay in place if a later student's update fails.
                    using (MySqlConnection update_conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
                    {
                        update_conn.Open();
                        using (MySqlTransaction update_tran = update_conn.BeginTransaction())
                        using (MySqlCommand update_cmd = new MySqlCommand(update_query, update_conn, update_tran))
                        {
                            // Convert.ToBoolean on text accepts "True" or "False" in any letter
                            // case; any other text, including an empty string, throws a
                            // FormatException.
                            update_cmd.Parameters.AddWithValue("@IsSpecialEducation", Convert.ToBoolean(special_ed));
                            update_cmd.Parameters.AddWithValue("@SpecialEducationDate", special_ed_date_value);
                            update_cmd.Parameters.AddWithValue("@IepDate", iep_date_value);
                            update_cmd.Parameters.AddWithValue("@IepStaffedOutDate", iep_staffedout_date_value);
                            update_cmd.Parameters.AddWithValue("@IepEndDate", iep_renewal_date_value);
                            update_cmd.Parameters.AddWithValue("@IsHas504Plan", Convert.ToBoolean(is_plan504));
                            update_cmd.Parameters.AddWithValue("@Has504PlanDate", plan504_date_value);
                            update_cmd.Parameters.AddWithValue("@UpdateUsername", username);
                            update_cmd.Parameters.AddWithValue("@StuRefNum", StuRefNum);
                            update_cmd.ExecuteNonQuery();
                            update_tran.Commit();
                        }
                    }

                    // Logged only after the commit, so the summary lists only rows that were
                    // written.
                    DataRow new_row = updated_records_dt.NewRow();
                    new_row["FULL_NAME"] = student_name;
                    new_row["CHANGED"] = message_string;
                    updated_records_dt.Rows.Add(new_row);

                    records_updated++;
                }

            }

        }

        string records_updated_label = "Special Education records updated: " + records_updated.ToString();
        lbl_special_ed_students_updated.Text = records_updated_label;
        DataView dv_students_updated = updated_records_dt.AsDataView();
        // Sorting through a DataView and copying back orders the summary by the full "Last, First
        // Middle" text.
        dv_students_updated.Sort = "FULL_NAME Asc";
        updated_records_dt = dv_students_updated.ToTable();
        rpt_students_updated.DataSource = updated_records_dt;
        rpt_students_updated.DataBind();

        // With changes, the import view is swapped for the summary; inside this branch the two
        // visibility tests are always true.
        if (records_updated > 0)
        {
            ph_summary.Visible = true;
            ph_import.Visible = false;
            lbl_records_updated.Visible = (records_updated == 0) ? false : true;
            rpt_students_updated.Visible = (records_updated == 0) ? false : true;
        }

        else
        {
            // With nothing changed, the import view stays visible, showing this message in place
            // of the initial one.
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_initial_message.Visible = false;
        }

    }

    /// <summary>
    /// Loads the stored run record for the session year; when one exists it shows the date and
    /// user, disables the import button and returns true, otherwise it returns false and changes
    /// nothing. Page_Load, the import click and the cancel click all call it.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        //Check to see if verification process is complete.
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 passed_school_year = Convert.ToInt16(Session["schoolSpecsYear"]);
        int NextYear = passed_school_year + 1;
        string passed_username = "";
        string verified_date = "";
        // The year and key chosen here must match those used when saving in btn_import_Click, or a
        // recorded run would not be found.
        if (passed_school_year < 2025)
            verified_date = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(passed_school_year, -1, "Iowa_ImportSpecialEducationFromPriorYear" + passed_school_year.ToString(), "", conn, ref passed_username);
        else
            verified_date = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(NextYear, -1, "Iowa_ImportSpecialEducationFromPriorYear", "", conn, ref passed_username);

        conn.Close();
        if (!string.IsNullOrEmpty(verified_date))
        {
            lbl_last_completed.Text = "Import Special Education History from Prior Year has been run for this school year on " + verified_date + " by the user " + passed_username;
            lbl_last_completed.Visible = true;
            btn_import.Enabled = false;
            return true;
        }
        else
            return false;
    }
    
    /// <summary>
    /// Returns false when either day number is 0, which marks a day as not set; in that case it
    /// also writes the warning into lbl_last_completed.
    /// </summary>
    private bool checkDaysSet()
    {

        short firstdayofschool = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        int lastdayofschool = PrireTia.Common.GetLastDayOfSchool_DayNumber();
        if ((firstdayofschool == 0) || (lastdayofschool == 0))
        {
            lbl_last_completed.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";
            lbl_last_completed.Visible = true;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Goes from the summary back to the import view with the button disabled;
    /// SetLastCompletedLabel then shows the run just recorded.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        btn_import.Enabled = false;
        SetLastCompletedLabel();
    }
}
