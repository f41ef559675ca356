/*
 * Shows and edits the school year's day table (each day number, its date and weekday name) in a
 * grid inside an update panel. On first load it checks the district login and a user privilege,
 * then loads the days, seeding 366 numbered rows with null dates if the table is empty. Saving
 * compares each row's date with its hidden original and writes only the changed rows in one
 * transaction. If day 1 changed, it rebuilds enrollment data by state. Days with attendance stay
 * locked unless the hidden override field holds "1", which only a matching unlock password sets,
 * and every LoadDays call rebinds the grid and reapplies these locks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using GalmeNia;
using TelmeLio;
using ZENRETIXSchool_thread_safe;
using NorleTro;
using LoginSecurity;
using MySql.Data.MySqlClient;

public partial class day_names : System.Web.UI.Page
{
    /// <summary>
    /// The login and privilege checks run only on the first request. The client-number label is set
    /// on every request, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                if (!CurrentUserSettings.GetCurrentUserPriv(1))    // daynumbers page
                {
                    // Response.Redirect with one argument ends the response, so LoadDays is not
                    // reached for an unauthorized user.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
                // Resetting the override to "0" before loading makes days with attendance start
                // out locked.
                hdn_admin_Override.Value = "0";
                LoadDays();
            }
            else
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }

        lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum;

    }
    protected void LoadDays()
    {
        string _tableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Dates come back as mm/dd/yyyy, so a stored 2024-09-03 shows as 09/03/2024. A null
        // DayDate yields null for both the date and the weekday name. There is no ORDER BY, so the
        // grid shows rows in the order MySQL returns them.
        string query = "SELECT DayNumber " +
                        ", Date_Format(DayDate, '%m/%d/%Y') AS DayDate " +
                        ", CAST(DayName(DayDate) AS CHAR) AS DayName " +
                        "FROM " + _tableName +
                        ";";
        DataTable gv_days_dt = DataAccess.RunSqlQuerywithDataTable(query);

        // After seeding, the query is run again so the grid is never bound to an empty table here.
        if (gv_days_dt.Rows.Count == 0)     // just in case day rows are actually missing for some reason
        {
            InsertDaysRows();

            gv_days_dt = DataAccess.RunSqlQuerywithDataTable(query);
        }

        gv_days.DataSource = gv_days_dt;
        gv_days.DataBind();     //update gridview


        // The onblur handler is built from ClientID because the browser only sees the rendered id,
        // not the server-side "txt_day_date".
        for (int i = 0; i < gv_days.Rows.Count; i++)            // set each days_date field to have an onblur date validation 
        {
            TextBox _gvText2Box = (TextBox)gv_days.Rows[i].FindControl("txt_day_date");
            string _textboxID = _gvText2Box.ClientID.ToString();
           
            _gvText2Box.Attributes.Add("onblur", "return " + "IsDate('" + _textboxID + "');");

            TextBox _gvTextNumBox = (TextBox)gv_days.Rows[i].FindControl("txt_day_number");
            // Each row runs its own count query, so a full table costs one query per day.
            DoesDayHaveAttendance(gv_days.Rows[i]);
        }


        // Refreshes the update panel so a partial postback redraws the rebuilt grid.
        update_panel_days.Update();     // update the updatepanel to newly created gridview
    }
    protected void InsertDaysRows()
    {
        string _tableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string _query = "";
        int _leadErasNum = 366;    // enough rows to cover a leap year

        for (int _i = 1; _i <= _leadErasNum; _i++)
        {
            // Builds a single string of INSERT statements, (1, NULL) through (366, NULL). It
            // relies on the table having exactly these two columns in this order.
            _query = _query + "INSERT INTO " + _tableName + " VALUES (" +
                                " " + _i + ", NULL" + 
                                "); ";
        }
        DataAccess.RunNonQueryTransaction(_query);
    }
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string _tableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string _query = "";
        bool _changedFirstDay = false;
        string _logname = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        for (int _i = 0; _i < gv_days.Rows.Count; _i++)
        {
            TextBox _gvTextNumBox = (TextBox)gv_days.Rows[_i].FindControl("txt_day_number");
            // Convert.ToInt32 throws on non-numeric text in the day-number box, which stops the
            // whole save.
            int _worddate = Convert.ToInt32(_gvTextNumBox.Text);
            TextBox _gvTextDayDate = (TextBox)gv_days.Rows[_i].FindControl("txt_day_date");
            string _daydate = _gvTextDayDate.Text;

            TextBox _gvTextDayDateOriginal = (TextBox)gv_days.Rows[_i].FindControl("txt_day_date_original");
            string _daydate_orig = _gvTextDayDateOriginal.Text;

            // The new and original dates are normalized the same way (empty becomes NULL,
            // otherwise reformatted and quoted). This way the comparison below compares like with
            // like, and an unchanged "09/03/2024" produces no UPDATE.
            if (_daydate.Equals(""))
            {
                _daydate = "NULL";
            }
            else
            {
                _daydate = Common_thread_safe.ReformatDateForMySQL(_daydate);
                _daydate = "'" + MySqlHelper.EscapeString(_daydate) + "'";
            }


            if (_daydate_orig.Equals(""))
            {
                _daydate_orig = "NULL";
            }
            else
            {
                _daydate_orig = Common_thread_safe.ReformatDateForMySQL(_daydate_orig);
                _daydate_orig = "'" + MySqlHelper.EscapeString(_daydate_orig) + "'";
            }

            // Only rows whose date differs add an UPDATE. The statements are concatenated and
            // later run together as one transaction.
            if (!(_daydate.Equals(_daydate_orig)))
            {
                _query = _query + "UPDATE " + _tableName + " SET " +
                                    "DayDate = " + _daydate + " " +
                                    "WHERE DayNumber = " + _worddate +
                                    ";";

                // Only a change to day 1 triggers the enrollment rebuild below.
                if (_worddate == 1)
                {
                    _changedFirstDay = true;
                }
                
            }


        }

        // An empty string means no row changed, so no transaction is started.
        if (_query.Length > 0)
        {
            DataAccess.RunNonQueryTransaction(_query);
        }

        // now if first day was changed, then the enrollment records need to be reloaded

        if (_changedFirstDay)
        {
            // The license state picks the rebuild. IA passes only the student reference number,
            // while NE, IL and WI also pass each student's building number. MN runs one
            // district-wide setup, and any other state rebuilds nothing.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                string _tablename = SqlTableDefinitions.GetAYearTablename("Students");
                DataTable allStuds_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + _tablename + " ORDER BY StuRefNum ASC;");

                long _studentRefNum;
                for (int _i = 0; _i < allStuds_dt.Rows.Count; _i++)
                {
                    _studentRefNum = Convert.ToInt64(allStuds_dt.Rows[_i]["StuRefNum"]);

                    Student.LoadEnrollmentRecord_IA(_studentRefNum.ToString(), true, _logname);
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                string _tablename = SqlTableDefinitions.GetAYearTablename("Students");
                DataTable allStuds_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum,DbBuildingNumber FROM " + _tablename + " ORDER BY StuRefNum ASC;");

                long _studentRefNum;
                string _buildingNum;
                for (int _i = 0; _i < allStuds_dt.Rows.Count; _i++)
                {
                    _studentRefNum = Convert.ToInt64(allStuds_dt.Rows[_i]["StuRefNum"]);
                    _buildingNum = allStuds_dt.Rows[_i]["DbBuildingNumber"].ToString();
                    Student.LoadEnrollmentRecord_NE(_studentRefNum.ToString(), _buildingNum, true, _logname);
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IL")
            {
                string _tablename = SqlTableDefinitions.GetAYearTablename("Students");
                DataTable allStuds_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum,DbBuildingNumber FROM " + _tablename + " ORDER BY StuRefNum ASC;");

                long _studentRefNum;
                string _buildingNum;
                for (int _i = 0; _i < allStuds_dt.Rows.Count; _i++)
                {
                    _studentRefNum = Convert.ToInt64(allStuds_dt.Rows[_i]["StuRefNum"]);
                    _buildingNum = allStuds_dt.Rows[_i]["DbBuildingNumber"].ToString();
                    Student.LoadEnrollmentRecord_IL(_studentRefNum.ToString(), _buildingNum, true, _logname);
                }
            }
			else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                string _tablename = SqlTableDefinitions.GetAYearTablename("Students");
                DataTable allStuds_dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum,DbBuildingNumber FROM " + _tablename + " ORDER BY StuRefNum ASC;");

                long _studentRefNum;
                string _buildingNum;
                for (int _i = 0; _i < allStuds_dt.Rows.Count; _i++)
                {
                    _studentRefNum = Convert.ToInt64(allStuds_dt.Rows[_i]["StuRefNum"]);
                    _buildingNum = allStuds_dt.Rows[_i]["DbBuildingNumber"].ToString();
                    Student.LoadEnrollmentRecord_WI(_studentRefNum.ToString(), _buildingNum, true, _logname);
                }
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")                
            {
                Student.Marss_Setup(12, "", true, _logname);        // need to redo marss table stuff for whole district
            }
			
        }

        // Resetting the override after saving re-locks days with attendance when the grid reloads.
        hdn_admin_Override.Value = "0";
        LoadDays();
    }



    /// <summary>
    /// A day is locked when at least one attendance row for that day number has an AM or PM code
    /// other than 0 or 5, and no override is active. Locking disables the date box and calendar
    /// button, greys the box, and shows the unlock button and notice.
    /// </summary>
    protected void DoesDayHaveAttendance(GridViewRow gridRow)   // determine if day has attendance, if so then lock in place
    {
        string _tablename = SqlTableDefinitions.GetAYearTablename("Attendance");
        TextBox _gvTextBox = (TextBox)gridRow.FindControl("txt_day_date");
        TextBox _gv_txtbox_num = (TextBox)gridRow.FindControl("txt_day_number");
        ImageButton _gv_calBtn = (ImageButton)gridRow.FindControl("img_btn1");

        DataTable _attcount_dt = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(a.DayNumber) as AttendCount " +
                                                                    "FROM " + _tablename + " a " +
                                                                    "WHERE a.DayNumber = " + Convert.ToInt32(_gv_txtbox_num.Text) + " " +
                                                                    "AND (a.AMcode NOT IN (0, 5) OR a.PMcode NOT IN (0, 5));");     // attendance stuff

        // COUNT always returns exactly one row, so Rows[0] exists even when no attendance matches;
        // the count is then 0.
        if (Convert.ToInt16(_attcount_dt.Rows[0]["AttendCount"]) > 0 && hdn_admin_Override.Value.Equals("0"))    // any row will have a count(1) of 1 or greater if it has rows
        {
            btn_unlock.Visible = true;
            lbl_DaysWithAttendance.Visible = true;
            _gvTextBox.Enabled = false;
            _gvTextBox.BackColor = System.Drawing.Color.LightGray;
            _gv_calBtn.Enabled = false;
        }
        else
        {
            _gvTextBox.Enabled = true;
            _gvTextBox.BackColor = System.Drawing.Color.White;
            _gv_calBtn.Enabled = true;
        }
    }
    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        string _pass = txt_unlock_password.Text;
        // The expected password comes from Security.DateHash over a fixed string and the client
        // number. The entered text is compared without regard to case.
        string _encPassword = Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        if (_pass.ToUpper() == _encPassword.ToUpper())
        {
            // Setting the override to "1" before LoadDays makes DoesDayHaveAttendance take its
            // else branch for every row, so all dates become editable.
            hdn_admin_Override.Value = "1";
            btn_unlock.Visible = false;
            lbl_DaysWithAttendance.Visible = false;
            LoadDays();
        }
        else
        {
            // The script is registered against the update panel so the alert still runs during a
            // partial postback.
            ScriptManager.RegisterClientScriptBlock(update_panel_days, GetType(), "IncorrectPasswordScript", "<script language='javascript'>" +
                                "alert('Incorrect password.');" + 
                                "</script>", false);

            // Re-showing the modal popup lets the user try the password again without clicking
            // unlock a second time.
            mpe_unlock.Show();
        }
    }

}
