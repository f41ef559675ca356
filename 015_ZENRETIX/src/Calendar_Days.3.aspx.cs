/*
 * Saves a change to the school year's first or last day number and carries that change into the
 * data that depends on it. btn_save_Click compares the dropdown choices with the original values
 * held in text boxes. It builds one SQL string per area (admin info and day names, special
 * attendance, term dates, school data), and DoBigQuery then runs them in batches. Attendance rows
 * for students carried past a longer year are written at once. Depending on the license state, it
 * then starts background workers or recomputes per-grade day counts. Each RunWorker call passes
 * positional arguments that the matching static worker method reads back by the same index.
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
using GalmeNia;
using MySql.Data.MySqlClient;

public partial class calendar_days : System.Web.UI.Page
{
    /// <summary>
    /// Writes nothing to the admin, day-name, term or school-data tables unless the start or end
    /// day actually changed, because only those branches add text to insert_update_admin, and the
    /// final execution block is gated on that string.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string table_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string table_admininfosq = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string table_attendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        // This one connection object is shared by the direct attendance queries and by DoBigQuery;
        // each background worker gets its own new connection instead.
        MySql.Data.MySqlClient.MySqlConnection myConnection_edit = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Assumes the session already holds the current year key; ToString on a missing entry
        // throws before anything is written.
        string currSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The cleaned user name is the value stamped into every UpdateUserName column that the
        // statements below build.
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        DataTable dt_temp = Common_thread_safe.LoadDaysAll_I_Mean_It(currSQLYear, myConnection_edit);

        //capture our new values
        int start_daynumber = Convert.ToInt32(ddl_start_date.SelectedValue);
        // SelectedValue carries the day number, while the item text is a displayed date that is
        // reformatted for MySQL and used only for the term start and end dates.
        int end_daynumber = Convert.ToInt32(ddl_end_date.SelectedValue);
        string start_daynumber_sql = Common_thread_safe.ReformatDateForMySQL(ddl_start_date.SelectedItem.Text);
        string end_daynumber_sql = Common_thread_safe.ReformatDateForMySQL(ddl_end_date.SelectedItem.Text);

        //grab the original values
        int start_daynumber_original = Convert.ToInt32(txt_start_daynumber_original.Text);
        // The originals come from text boxes that hold the values loaded with the page. An
        // original of 0 is treated as a separate case throughout: the Saturday catch, the end-day
        // branches and the redirect at the end.
        int end_daynumber_original = Convert.ToInt32(txt_end_daynumber_original.Text);

        string licState = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // Outside NE both codes stay empty strings and are passed as they are to
        // GetSpecialAtt_InsertUpdateSQL_AllGradeGroups.
        string custom_attcode = "";
        string default_attcode = "";
        if (licState == "NE")
        {
            custom_attcode = "0";
            default_attcode = "1";
        }

        // These accumulators are joined in this fixed order and executed together, so admin and
        // day-name updates run before special attendance, term date and school data statements.
        string insert_update_admin = "";
        string insert_update = "";
        string insert_update_TermDates = "";
        string table_TermDates = "";
        string table_SchoolData = "";
        string insert_update_SchoolData = "";

        // Each per-building loop below walks this many building slots by index and skips any slot
        // whose building number is 0.
        int num_of_tabs = Convert.ToInt32(System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

        //if we have a change to our first school day number
        if (start_daynumber != start_daynumber_original)
        {
            // Changing the start day always rewrites FirstSchoolDayNumber; the day-name statements
            // that follow depend on whether the start day moved later or earlier.
            insert_update_admin += "UPDATE " + table_admininfosq + " SET FirstSchoolDayNumber = " + start_daynumber.ToString() + ";";
            //if we have INCREASED the value of our start daynumber
            if (start_daynumber > start_daynumber_original)
            {
                // Example: moving the start from 5 to 8 sets day 8 to AttCode 0 and every day
                // numbered below 8 to AttCode 3.
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 0 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber = " + start_daynumber.ToString() + ";";
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 3 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber < " + start_daynumber.ToString() + ";";

                //to catch no school on SATURDAY
                if (start_daynumber_original == 0)
                {
                    // MySQL WEEKDAY returns 5 for Saturday and 6 for Sunday. So when no start day
                    // had been set before, every day after day 0 that falls on a weekend is set to
                    // AttCode 3.
                    insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 3 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber > " + start_daynumber_original.ToString() + " AND WEEKDAY(DayDate) IN (5,6);";
                }
            }
            else//if we have DECREASED the value of our start day number
            {
                // BETWEEN is inclusive. Moving the start from 8 to 5 reopens weekdays 5 through 8
                // with AttCode 0 and leaves weekend days as they are.
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 0 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber BETWEEN " + start_daynumber.ToString() + " AND " + start_daynumber_original.ToString() + " AND WEEKDAY(DayDate) NOT IN (5,6);";
            }

            //delete or update special attendance records
            for (int ddl_i = 0; ddl_i < num_of_tabs; ddl_i++)
            {
                // Building numbers come from the license specs by slot index; a 0 marks a slot
                // with no building and is skipped.
                int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(ddl_i).lic_Number);
                if (building_num != 0)
                {
                    //if we have INCREASED the value of our start daynumber
                    if (start_daynumber > start_daynumber_original)
                    {
                        // For a later start the range passed is day 1 through the day before the
                        // new start. With 5 to 8 that is days 1 to 7, with code "3" and the false
                        // flag.
                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), false, "3", custom_attcode, 1, (start_daynumber - 1), currUserName);
                        //to catch no school on SATURDAY
                        if (start_daynumber_original == 0)
                        {
                            // When the original was 0, a second call covers only day 0, from 0 to
                            // 0.
                            insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), false, "3", custom_attcode, start_daynumber_original, start_daynumber_original, currUserName);
                        }
                    }
                    else
                    {
                        // For an earlier start the flag is true with code "0", covering the new
                        // start through the old start. With 8 to 5 that is days 5 to 8.
                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), true, "0", default_attcode, start_daynumber, start_daynumber_original, currUserName);
                    }
                }
            }

            //terms
            for (int ddl_i = 0; ddl_i < num_of_tabs; ddl_i++)
            {
                int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(ddl_i).lic_Number);
                if (building_num != 0)
                {
                    table_TermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", building_num);

                    // Only term code 1 in each building's term table gets the new StartDate,
                    // written as the reformatted date text and not as a day number.
                    insert_update_TermDates += "UPDATE " + table_TermDates + " SET StartDate = '" + start_daynumber_sql + "' , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE TermCode IN (1);";
                }
            }

            if (licState == "MN")
            {
                // The MN special-education worker is launched here, before the batched SQL below
                // is executed. The progress bar and label are reset around the launch, and
                // hdn_check_progress is set to "1".
                rpb_progress.Value = 0;
                lbl_setup.Text = "Updating Special Education History Dates.";
                UpdateRalsavioSpecialEducationStartDate(start_daynumber_original, start_daynumber);

                hdn_check_progress.Value = "1";
                rpb_progress.MaxValue = 100;
                rpb_progress.Value = 0;
            }
        }

        //if we have a change to our last school day number
        if (end_daynumber != end_daynumber_original)
        {
            // Changing the end day always rewrites LastSchoolDayNumber. An original of 0 takes the
            // same day-name path as a shortened year.
            insert_update_admin += "UPDATE " + table_admininfosq + " SET LastSchoolDayNumber = " + end_daynumber.ToString() + ";";
            //if we have DECREASED the value of our end day number
            if (end_daynumber < end_daynumber_original || end_daynumber_original == 0)
            {
                // Example: moving the end from 180 to 170 sets day 170 to AttCode 0 and every day
                // after 170 to AttCode 3.
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 0 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber = " + end_daynumber.ToString() + ";";
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 3 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber > " + end_daynumber.ToString() + ";";
            }
            else//if we have INCREASED the value of our end day number
            {
                // Moving the end from 170 to 180 sets weekdays 170 through 180 inclusive to
                // AttCode 0, so the old last day is included again.
                insert_update_admin += "UPDATE " + table_daynames + " SET AttCode = 0 , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE DayNumber BETWEEN " + end_daynumber_original.ToString() + " AND " + end_daynumber.ToString() + " AND WEEKDAY(DayDate) NOT IN (5,6);";
            }

            //delete or update special attendance records
            for (int ddl_i = 0; ddl_i < num_of_tabs; ddl_i++)
            {
                int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(ddl_i).lic_Number);
                if (building_num != 0)
                {
                    //if we have DECREASED the value of our end daynumber
                    if (end_daynumber < end_daynumber_original)
                    {
                        // In the special attendance loop a shortened year and an original of 0 are
                        // separate cases. A shortened year gets two calls: one for the new last
                        // day alone with code "0", and one for the following day through
                        // pLargestDayNumber with code "3".
                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), false, "0", default_attcode, end_daynumber, end_daynumber, currUserName);

                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), false, "3", custom_attcode, end_daynumber + 1, pLargestDayNumber, currUserName);
                    }
                    else if (end_daynumber_original == 0)
                    {
                        // When no end day existed before, only the closing range after the new end
                        // gets code "3".
                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), false, "3", custom_attcode, end_daynumber + 1, pLargestDayNumber, currUserName);
                    }
                    else//if we have INCREASED the value of our end daynumber
                    {
                        // A longer year passes the true flag with code "0" from the old end
                        // through the new end.
                        insert_update += GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(currSQLYear, building_num.ToString(), true, "0", default_attcode, end_daynumber_original, end_daynumber, currUserName);
                    }
                }
            }//for
            //terms
            for (int ddl_i = 0; ddl_i < num_of_tabs; ddl_i++)
            {
                int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(ddl_i).lic_Number);
                if (building_num != 0)
                {
                    table_TermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", building_num);

                    // Only term code 1 gets the new EndDate in each building's term table.
                    insert_update_TermDates += "UPDATE " + table_TermDates + " SET EndDate = '" + end_daynumber_sql + "' , UpdateUserName = '" + currUserName + "' , UpdateDate = NOW() WHERE TermCode IN (1);";
                }
            }
            //school years
            for (int ddl_i = 0; ddl_i < num_of_tabs; ddl_i++)
            {
                int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(ddl_i).lic_Number);
                if (building_num != 0)
                {
                    table_SchoolData = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", building_num);

                    // YearCapture in each building's school data table is set to the new last day
                    // number.
                    insert_update_SchoolData += "UPDATE " + table_SchoolData + " SET YearCapture = " + end_daynumber.ToString() + ";";
                }
            }
            //attendance and enrollment history
            //if we have INCREASED the value of our end daynumber
            if (end_daynumber > end_daynumber_original)
            {
                //students with code 5 on the original last day
                DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + table_attendance + " WHERE PmCode = 5 AND AmCode = 5 AND DayNumber = " + end_daynumber_original.ToString() + ";", myConnection_edit);
                //all students w/ att records in the added days
                DataTable dt_students_w_att = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , AmCode , PmCode , DayNumber FROM " + table_attendance + " WHERE DayNumber > " + end_daynumber_original.ToString() + " AND DayNumber <= " + end_daynumber.ToString() + ";", myConnection_edit);

                string insert_sql = "";
                string update_sql = "";
                // Each (student, day) pair is visited once and is checked only against the
                // preloaded table, so the loop never emits two statements for the same row.
                // Example: old end 170, new end 173 and two students give six statements, for days
                // 171, 172 and 173 each.
                int start_value = end_daynumber_original + 1;
                int dt_rowcount = dt_students.Rows.Count;
                long stuRefNum_temp = 0;//avoid regether everytime
                //if an "5" record doesn't exist for this student add one, if one exists update to "5"
                for (int j = 0; j < dt_rowcount; j++)
                {
                    stuRefNum_temp = Convert.ToInt64(dt_students.Rows[j]["StuRefNum"]);
                    //to catch each new day
                    for (int i = start_value; i <= end_daynumber; i++)
                    {
                        // DataTable.Select filters the in-memory rows; a result of zero length
                        // means no stored row exists for that student and day.
                        if (dt_students_w_att.Select("StuRefNum=" + stuRefNum_temp.ToString() + " AND DayNumber=" + i.ToString()).Length == 0)//insert
                        {
                            // New rows get 5 in both halves of the day, NULL add, drop and
                            // descriptor values, and the current user and time.
                            insert_sql += "INSERT INTO " + table_attendance + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, Descriptor, UpdateUserName, UpdateDate) VALUES (" + stuRefNum_temp.ToString() + ", " + i.ToString() + ", 5, 5, NULL, NULL, NULL, '" + currUserName + "', NOW());";
                        }
                        else//update
                        {
                            // An existing row keeps its other columns; only AmCode and PmCode are
                            // overwritten with 5.
                            update_sql += "UPDATE " + table_attendance + " SET AmCode = 5 , PmCode = 5 WHERE StuRefNum = " + stuRefNum_temp.ToString() + " AND DayNumber = " + i.ToString() + ";";
                        }
                    }//next day numebr to add or update
                }//next student
                if (insert_sql != "" || update_sql != "")
                {
                    // Runs as its own call right away, before the batched admin, day-name and
                    // special attendance SQL is executed below. Inserts are placed ahead of
                    // updates in the text.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(insert_sql + update_sql, myConnection_edit);
                }
            }//if days changes

            // The MN end-date worker is launched in the same way as the start-date one. If both
            // days changed, this worker replaces the earlier one in
            // Session["CalendarDays_WorkerThread"].
            if (licState == "MN" && end_daynumber_original != end_daynumber)
            {
                rpb_progress.Value = 0;
                lbl_setup.Text = "Updating Special Education History Dates.";
                UpdateRalsavioSpecialEducationEndDate(end_daynumber_original, end_daynumber);

                hdn_check_progress.Value = "1";
                rpb_progress.MaxValue = 100;
                rpb_progress.Value = 0;
            }
        }//if LAST changes

        //one big insert/update to improve performance
        if (insert_update_admin != "")
        {
            // All accumulated statements are sent together. The pieces other than the admin string
            // are executed only through this call, which is reached whenever either day changed.
            DoBigQuery(insert_update_admin + insert_update + insert_update_TermDates + insert_update_SchoolData, myConnection_edit);

            // Clears this session key to an empty string once the writes are done.
            Session["MassagedDayNumber"] = "";

            // Enrollment history is rebuilt only when the start day changed, with one worker per
            // supported state. Each worker is stored under the same session key, so the last one
            // launched is the one the session holds.
            if (start_daynumber != start_daynumber_original)
            {
                rpb_progress.Value = 0;
                lbl_setup.Text = "Starting Enrollment History Setup.";
                if (licState == "IA")
                {
                    IowaEnrollmentHistorySetup();

                    hdn_check_progress.Value = "1";
                    rpb_progress.MaxValue = 100;
                    rpb_progress.Value = 0;
                }
                else if (licState == "NE")
                {
                    NebraskaEnrollmentHistorySetup();

                    hdn_check_progress.Value = "1";
                    rpb_progress.MaxValue = 100;
                    rpb_progress.Value = 0;
                }
                else if (licState == "WI")
                {
                    WisconsinEnrollmentHistorySetup();

                    hdn_check_progress.Value = "1";
                    rpb_progress.MaxValue = 100;
                    rpb_progress.Value = 0;
                }
                else if (licState == "MN")
                {
                    // For MN, a changed start day runs MarssSetup. This replaces any
                    // special-education worker stored earlier under the same key.
                    MarssSetup();

                    hdn_check_progress.Value = "1";
                    rpb_progress.MaxValue = 100;
                    rpb_progress.Value = 0;
                }
            }//if days changes

            // The MN day-in-session counts are recomputed synchronously for each building, using
            // the new start and end day numbers together, whenever the end day changed.
            if (end_daynumber != end_daynumber_original && licState == "MN")
            {
                //adjust SchoolGradeData03 accordingly
                for (int list_i = 0; list_i < num_of_tabs; list_i++)
                {
                    int building_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(list_i).lic_Number);
                    if (building_num != 0)
                    {
                        MN_AdjustDaysInSession(building_num, start_daynumber, end_daynumber, currSQLYear);
                    }
                }//for
            }//if days changes

            //if both these values are zero then we will redirect here
            //else we go to the page load functionality to ensure we still get the correct
            //RadCalendar's with updated dates available
            if (start_daynumber_original == 0 && end_daynumber_original == 0)
            {
                // Response.Redirect with only a URL ends the response, so the return here is
                // reached only if that does not happen.
                Response.Redirect("~/Calendar_Days.aspx");
                return;
            }

            // In every other case the page reloads its first and last day data in place. The
            // district view then also reloads the calendar for the chosen selection and grade,
            // while other logins are redirected.
            LoadFirstLastDays();

            if (Lic_Specs.LoggedIntoDistrict())
            {
                string act = rbl_select.SelectedValue;
                string grade = ddl_grades.SelectedValue;

                LoadCalendarDays(act, grade);
            }
            else
            {
                Response.Redirect("~/Calendar_Days.aspx");
            }
        }//if anything

    }//btn_save_Click


    /// <summary>
    /// Runs a string of ';'-terminated statements in groups of up to 1000, each group through one
    /// RunNonQueryTransaction call. Example: 2,350 statements run as 1000, 1000 and 350. Each
    /// statement must contain no other ';', because the split does not look inside quoted values.
    /// </summary>
    protected void DoBigQuery(string insert_update_sql, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        if (insert_update_sql.Length > 0)
        {
            string final_query_to_execute = "";
            // Splitting text that ends in ';' leaves an empty last element. The loop bound drops
            // that element, together with any text after the final ';'.
            string[] insert_update_sql_split = insert_update_sql.Split(';');

            int counter = 0;
            for (int index = 0; index < (insert_update_sql_split.Length - 1); index++)
            {
                final_query_to_execute += insert_update_sql_split[index] + ";";
                counter++;

                // A full group of 1000 is sent and the buffer and counter are reset before the
                // next statement is appended.
                if (counter >= 1000)
                {
                    if (final_query_to_execute != "")
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(final_query_to_execute, myConnection);
                        final_query_to_execute = "";
                        counter = 0;
                    }//if
                }//if 
            }//next

            // Sends the remainder smaller than 1000; an exact multiple of 1000 leaves nothing
            // here.
            if (counter > 0)
            {
                if (final_query_to_execute != "")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(final_query_to_execute, myConnection);
                    final_query_to_execute = "";
                    counter = 0;
                }//if
            }//if
        }//if
    }//DoBigQuery

    /// <summary>
    /// Starts the MN begin-date worker. RunWorker's arguments are read by index in
    /// worker_Run_UpdateSpecialEducationStartDate_MN: 0 is the connection, 1 the old day, 2 the new
    /// day, 3 the year and 4 the user.
    /// </summary>
    protected void UpdateRalsavioSpecialEducationStartDate(int start_daynumber_original, int start_daynumber)
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        long clientnum = Lic_Specs.GetClientNumAsLong();
        string clientstate = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string distType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        int distNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_UpdateSpecialEducationStartDate_MN);
        // The worker is kept in session under the key shared by every launcher in this class, so a
        // later launch replaces it.
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        myThreadWorker.RunWorker(myConnection, start_daynumber_original, start_daynumber, schoolSpecsYear, currUserName);
    }//UpdateRalsavioSpecialEducationStartDate

    /// <summary>
    /// Mirrors the start-date launcher but binds worker_Run_UpdateSpecialEducationEndDate_MN, which
    /// reads the same five positions.
    /// </summary>
    protected void UpdateRalsavioSpecialEducationEndDate(int end_daynumber_original, int end_daynumber)
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        long clientnum = Lic_Specs.GetClientNumAsLong();
        string clientstate = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string distType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        int distNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_UpdateSpecialEducationEndDate_MN);
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        myThreadWorker.RunWorker(myConnection, end_daynumber_original, end_daynumber, schoolSpecsYear, currUserName);
    }//UpdateRalsavioSpecialEducationEndDate

    /// <summary>
    /// Passes seven arguments. worker_Run_LoadEnrollmentRecord_IA reads them by position 0 to 6, so
    /// the third value sent is what that worker treats as clientstate.
    /// </summary>
    protected void IowaEnrollmentHistorySetup()
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        long clientnum = Lic_Specs.GetClientNumAsLong();
        string clientstate = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string distType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        int distNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_LoadEnrollmentRecord_IA);
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        myThreadWorker.RunWorker(myConnection, clientnum, clientstate, distType, distNum, schoolSpecsYear, currUserName);
    }//IowaEnrollmentHistorySetup
    /// <summary>
    /// Passes five arguments, which worker_Run_LoadEnrollmentRecord_NE reads as connection, year,
    /// state, the boolean from IsRalvoBexRealTimeEnabledClient and user name.
    /// </summary>
    protected void NebraskaEnrollmentHistorySetup()
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_LoadEnrollmentRecord_NE);
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        myThreadWorker.RunWorker(myConnection, schoolSpecsYear, Lic_Specs.CurrentBuildingSpecs().lic_State, Lic_Specs.IsRalvoBexRealTimeEnabledClient(), currUserName);
    }//NebraskaEnrollmentHistorySetup
    /// <summary>
    /// Uses the same five-argument order as the Nebraska launcher, read by
    /// worker_Run_LoadEnrollmentRecord_WI.
    /// </summary>
    protected void WisconsinEnrollmentHistorySetup()
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_LoadEnrollmentRecord_WI);
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        myThreadWorker.RunWorker(myConnection, schoolSpecsYear, Lic_Specs.CurrentBuildingSpecs().lic_State, Lic_Specs.IsRalvoBexRealTimeEnabledClient(), currUserName);
    }//WisconsinEnrollmentHistorySetup

    protected void MarssSetup()
    {
        string currUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the two-digit year pair. Example: 2023 gives "2324", and 2099 gives "9900"
        // because of the modulo.
        string yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        int clientnum = Lic_Specs.GetClientNumAsLong();

        GarlaVik.BackgroundWorker_DoubleProgress myThreadWorker = new GarlaVik.BackgroundWorker_DoubleProgress();

        myThreadWorker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_Marss_Setup);
        Session["CalendarDays_WorkerThread"] = myThreadWorker;
        // worker_Run_Marss_Setup reads these arguments as connection, client number, year pair,
        // year and user, in that order.
        myThreadWorker.RunWorker(myConnection, clientnum, yearXXYY, schoolSpecsYear, currUserName);
    }//MarssSetup

    /// <summary>
    /// Works with MARSS
    /// </summary>
    private static void worker_Run_Marss_Setup(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Runs on the worker. It unpacks arguments by the order MarssSetup sends them, so that
        // order and these indexes must change together.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int clientnum = Convert.ToInt32(arguments[1]);
        string yearXXYY = arguments[2].ToString();
        int schoolSpecsYear = Convert.ToInt32(arguments[3]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[4].ToString());

        progress = 1;
        progressmsg = "Updating MARSS enrollment records...";

        short MaxBuildingsInDistrict = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // Loads the building specs and the building count for the client on the worker's own
        // connection; both are handed to Marss_Setup.
        SchoolSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(clientnum.ToString(), out MaxBuildingsInDistrict, myConnection);

        // The progress value is passed by ref, so Marss_Setup can move it between the start value
        // 1 and the final 100 set here.
        NorleTro.Student_thread_safe.Marss_Setup(12, "", currUserName, schoolSpecsYear, yearXXYY, clientnum, myConnection, SchoolSpecs, MaxBuildingsInDistrict, ref progress);

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_Marss_Setup

    /// <summary>
    /// Works with single database setup
    /// </summary>
    private static void worker_Run_UpdateSpecialEducationStartDate_MN(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Unpacks the five arguments in the order UpdateRalsavioSpecialEducationStartDate sends
        // them.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int start_daynumber_original = Convert.ToInt32(arguments[1]);
        int start_daynumber = Convert.ToInt32(arguments[2]);
        short schoolSpecsYear = Convert.ToInt16(arguments[3]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[4].ToString());

        // Reloads the day table for the year pair derived from schoolSpecsYear, such as "2324" for
        // 2023, so day numbers can be turned into dates.
        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDaysAll_I_Mean_It(string.Format("{0:00}", schoolSpecsYear % 100) + string.Format("{0:00}", (schoolSpecsYear + 1) % 100), myConnection);

        progress = 1;
        progressmsg = "Updating Ralsavio special education history records...";


        string table_SpecialEdHistory = "SpecialEdHistory";
        string old_date = "";
        string new_date = "";

        // Looks up the old start day's date first. If either day number has no row, no update
        // runs, but progress still ends at 100.
        string SQL_Condition_original = "DayNumber=" + start_daynumber_original.ToString();
        DataRow[] foundRow_temp = dt_days.Select(SQL_Condition_original);
        if (foundRow_temp.Length > 0)
        {
            old_date = foundRow_temp[0]["DayDate_Dashes"].ToString();

            string SQL_Condition = "DayNumber=" + start_daynumber.ToString();
            foundRow_temp = dt_days.Select(SQL_Condition);
            if (foundRow_temp.Length > 0)
            {
                new_date = foundRow_temp[0]["DayDate_Dashes"].ToString();

                progressmsg = "Updating now.";
                progress = 50;

                // Only rows for this fall year whose begin date equals the old start date move to
                // the new date. Example: if day 1 maps to date A and day 3 to date B, rows
                // beginning on A become B, and rows with any other begin date stay as they are.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + table_SpecialEdHistory + " SET SpecialEdBeginDate = '" + new_date + "', UpdateUsername = '" + currUserName + "' , UpdateDate = Now()  WHERE YearAsOfFall = " + schoolSpecsYear.ToString() + " AND SpecialEdBeginDate = '" + old_date + "';", myConnection);
            }
        }

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_UpdateSpecialEducationStartDate_MN
    /// <summary>
    /// Works with single database setup
    /// </summary>
    private static void worker_Run_UpdateSpecialEducationEndDate_MN(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Unpacks the same five-position argument list as the start-date worker.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int end_daynumber_original = Convert.ToInt32(arguments[1]);
        int end_daynumber = Convert.ToInt32(arguments[2]);
        short schoolSpecsYear = Convert.ToInt16(arguments[3]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[4].ToString());

        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDaysAll_I_Mean_It(string.Format("{0:00}", schoolSpecsYear % 100) + string.Format("{0:00}", (schoolSpecsYear + 1) % 100), myConnection);

        progress = 1;
        progressmsg = "Updating Ralsavio special education history records...";

        string table_SpecialEdHistory = "SpecialEdHistory";
        string old_date = "";
        string new_date = "";

        // Same lookup as the start-date worker, using the old and new end days.
        string SQL_Condition_original = "DayNumber=" + end_daynumber_original.ToString();
        DataRow[] foundRow_temp = dt_days.Select(SQL_Condition_original);
        if (foundRow_temp.Length > 0)
        {
            old_date = foundRow_temp[0]["DayDate_Dashes"].ToString();

            string SQL_Condition = "DayNumber=" + end_daynumber.ToString();
            foundRow_temp = dt_days.Select(SQL_Condition);
            if (foundRow_temp.Length > 0)
            {
                new_date = foundRow_temp[0]["DayDate_Dashes"].ToString();

                progressmsg = "Updating now.";
                progress = 50;

                // Moves only rows whose SpecialEdEndDate equals the old last day's date to the new
                // last day's date for this fall year.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + table_SpecialEdHistory + " SET SpecialEdEndDate = '" + new_date + "', UpdateUsername = '" + currUserName + "' , UpdateDate = Now()  WHERE YearAsOfFall = " + schoolSpecsYear.ToString() + " AND SpecialEdEndDate = '" + old_date + "';", myConnection);
            }
        }

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_UpdateSpecialEducationEndDate_MN

    private static void worker_Run_LoadEnrollmentRecord_IA(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Reads the seven positions sent by IowaEnrollmentHistorySetup, then derives the year pair
        // locally.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int clientnum = Convert.ToInt32(arguments[1]);
        string clientstate = arguments[2].ToString();
        string distType = arguments[3].ToString();
        int distNum = Convert.ToInt32(arguments[4]);
        int schoolSpecsYear = Convert.ToInt32(arguments[5]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[6].ToString());
        string yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        progress = 1;
        progressmsg = "Updating Iowa enrollment records...";

        string sql_custom_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Every student in the year's Students table is processed in StuRefNum order, with
        // BuildingNumber renamed to StateReportingBuildingNumber.
        DataTable dt_custom_summary = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , BuildingNumber AS StateReportingBuildingNumber FROM " + sql_custom_Students + " ORDER BY StuRefNum ASC;", myConnection);
        for (int DataList_index = 0; DataList_index < dt_custom_summary.Rows.Count; DataList_index++)
        {
            // Integer progress. Example: 250 students at index 125 gives 50. An empty table skips
            // the loop, so there is no division by zero.
            progress = (100 * DataList_index) / dt_custom_summary.Rows.Count;

            long StuRefNum_temp = Convert.ToInt64(dt_custom_summary.Rows[DataList_index]["StuRefNum"]);
            // Convert.ToInt64 throws on a DBNull building number, which stops the loop at that
            // student.
            long StateReportingBuildingNumber_temp = Convert.ToInt64(dt_custom_summary.Rows[DataList_index]["StateReportingBuildingNumber"]);
            NorleTro.Student_thread_safe.LoadEnrollmentRecord_IA(StuRefNum_temp.ToString(), StateReportingBuildingNumber_temp.ToString(), currUserName, clientnum, yearXXYY, schoolSpecsYear, clientstate, distType, distNum, myConnection);
        }//next

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_LoadEnrollmentRecord_IA

    private static void worker_Run_LoadEnrollmentRecord_WI(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Reads the five positions sent by WisconsinEnrollmentHistorySetup; the boolean at index 3
        // is passed on as isWisedaaVersion.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int schoolSpecsYear = Convert.ToInt32(arguments[1]);
        string clientstate = arguments[2].ToString();
        bool isWisedaaVersion = Convert.ToBoolean(arguments[3]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[4].ToString());
        string yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        progress = 1;
        progressmsg = "Updating Wisconsin enrollment records...";

        string sql_custom_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Unlike the Iowa worker, this one uses DbBuildingNumber and passes it on as text.
        DataTable dt_custom_summary = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, DbBuildingNumber FROM " + sql_custom_Students + " ORDER BY StuRefNum ASC;", myConnection);
        for (int DataList_index = 0; DataList_index < dt_custom_summary.Rows.Count; DataList_index++)
        {
            progress = (100 * DataList_index) / dt_custom_summary.Rows.Count;
            long StuRefNum_temp = Convert.ToInt64(dt_custom_summary.Rows[DataList_index]["StuRefNum"]);
            string BuildingNum_temp = dt_custom_summary.Rows[DataList_index]["DbBuildingNumber"].ToString();
            // Calls NorleTro.Student.LoadEnrollmentRecord_WI once per student with the worker's
            // connection.
            NorleTro.Student.LoadEnrollmentRecord_WI(StuRefNum_temp.ToString(), BuildingNum_temp, currUserName, yearXXYY, clientstate, isWisedaaVersion, myConnection);
        }//next

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_LoadEnrollmentRecord_WI

    private static void worker_Run_LoadEnrollmentRecord_NE(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // Reads the same five positions as the Wisconsin worker and passes the same boolean on.
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        int schoolSpecsYear = Convert.ToInt32(arguments[1]);
        string clientstate = arguments[2].ToString();
        bool isWisedaaVersion = Convert.ToBoolean(arguments[3]);
        string currUserName = Common_thread_safe.StringCleaner(arguments[4].ToString());
        string yearXXYY = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        progress = 1;
        progressmsg = "Updating Nebraska enrollment records...";

        string sql_custom_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt_custom_summary = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum, DbBuildingNumber FROM " + sql_custom_Students + " ORDER BY StuRefNum ASC;", myConnection);
        for (int DataList_index = 0; DataList_index < dt_custom_summary.Rows.Count; DataList_index++)
        {
            progress = (100 * DataList_index) / dt_custom_summary.Rows.Count;
            long StuRefNum_temp = Convert.ToInt64(dt_custom_summary.Rows[DataList_index]["StuRefNum"]);
            string BuildingNum_temp = dt_custom_summary.Rows[DataList_index]["DbBuildingNumber"].ToString();
            // Calls NorleTro.Student.LoadEnrollmentRecord_NE once per student with the worker's
            // connection.
            NorleTro.Student.LoadEnrollmentRecord_NE(StuRefNum_temp.ToString(), BuildingNum_temp, currUserName, yearXXYY, clientstate, isWisedaaVersion, myConnection);
        }//next

        progressmsg = "Done.";
        progress = 100;
    }//worker_Run_LoadEnrollmentRecord_NE

    /// <summary>
    /// Recomputes SchoolGradeData03 in one building's school data table for each grade that has
    /// students. The value is the count of days in the start..end range not marked AttCode 3 for
    /// that grade group.
    /// </summary>
    protected void MN_AdjustDaysInSession(int building_number, int start_of_year_day_number, int end_of_year_day_number, string yearXXYY)
    {
        string table_SpecialAtt = "SysInfo_SpecialAtt";
        string table_schooldata = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", building_number);
        string table_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string table_student = SqlTableDefinitions.GetAYearTablename("Students");


        // Grade 98 is excluded, and each remaining grade appears once.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + table_student + " WHERE DbBuildingNumber = " + building_number.ToString() + " AND Grade <> 98 ORDER BY Grade;");

        // Kindergarten groups supply a Text used as the grade group and a Value used as the line
        // number.
        DataTable dt_kg_groups = NorleTro.Student.LoadKindergartenGroups();

        string queryvalues_custom = "";
        string queryvalues_default = "";
        if (dt_students.Rows.Count > 0)
        {
            for (int list_index = 0; list_index < dt_students.Rows.Count; list_index++)
            {
                // Grades 1 to 12 are counted directly. Grade 0 fans out over the kindergarten
                // groups, and any other grade, including negative ones, is skipped.
                int gradeCode = Convert.ToInt32(dt_students.Rows[list_index]["Grade"]);//SchoolGradeData03 line number

                if (gradeCode != 0)
                {
                    if (gradeCode >= 1 && gradeCode <= 12)
                    {
                        //count up days/besuiness days for each student in "this" grade
                        int schoolGradeData03 = Convert.ToInt16(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT COUNT(d.DayNumber) AS Total" +
                                    " FROM " + table_daynames + " d" +
                                    " LEFT JOIN " + table_SpecialAtt + " sa ON sa.DayNumber=d.DayNumber" +
                                        " AND sa.GradeGroup='" + gradeCode.ToString().PadLeft(2, '0') + "'" +
                                        " AND sa.DbBuildingNumber=" + building_number.ToString() + "" +
                                        " AND sa.YearXXYY=" + yearXXYY +
                                " WHERE (sa.AttCode <> 3 OR sa.AttCode IS NULL)" +
                                " AND d.DayNumber BETWEEN " + start_of_year_day_number.ToString() + " AND " + end_of_year_day_number.ToString() + ";").Rows[0]["Total"]);

                        // Graded rows are matched by GradeLevel alone.
                        queryvalues_default += "UPDATE " + table_schooldata + " SET SchoolGradeData03 = " + schoolGradeData03.ToString() + " WHERE GradeLevel = " + gradeCode.ToString() + ";";
                    }//if
                    else//the rest
                    {
                        continue;
                    }
                }//if
                else//if 0 this will be the kindergarten grade
                {
                    for (int kg_index = 0; kg_index < dt_kg_groups.Rows.Count; kg_index++)
                    {
                        string gradegroup = Convert.ToString(dt_kg_groups.Rows[kg_index]["Text"]);
                        int linenumber = Convert.ToInt32(dt_kg_groups.Rows[kg_index]["Value"]);

                        //count up days/besuiness days for each student in "this" grade
                        int schoolGradeData03 = Convert.ToInt16(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    "SELECT COUNT(d.DayNumber) AS Total" +
                                    " FROM " + table_daynames + " d" +
                                    " LEFT JOIN " + table_SpecialAtt + " sa ON sa.DayNumber=d.DayNumber" +
                                        " AND sa.GradeGroup='" + gradegroup + "'" +
                                        " AND sa.DbBuildingNumber=" + building_number.ToString() + "" +
                                        " AND sa.YearXXYY=" + yearXXYY +
                                " WHERE (sa.AttCode <> 3 OR sa.AttCode IS NULL)" +
                                " AND d.DayNumber BETWEEN " + start_of_year_day_number.ToString() + " AND " + end_of_year_day_number.ToString() + ";").Rows[0]["Total"]);

                        // Kindergarten rows are matched by GradeLevel 0 and the group's line
                        // number, so each group gets its own count.
                        queryvalues_custom += "UPDATE " + table_schooldata + " SET SchoolGradeData03 = " + schoolGradeData03.ToString() +
                                            " WHERE GradeLevel = " + gradeCode.ToString() +
                                                " AND LineNumber = " + linenumber.ToString() + ";";
                    }//next kindergarten that is present in these attendance records
                }//else
            }
            // Graded updates are placed before kindergarten updates, and both run in one
            // transaction. Nothing runs when the building has no students.
            if (queryvalues_custom != "" || queryvalues_default != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(queryvalues_default + queryvalues_custom);
            }
        }//if any records
    }//MN_AdjustDaysInSession
}//Calendar_Days
