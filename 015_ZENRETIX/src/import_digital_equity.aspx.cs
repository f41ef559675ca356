/*
 * Copies each student's prior-year digital equity answers into the current school year. Page_Load
 * redirects users who lack privilege 7. The import button handler calls
 * ImportDigitalEquityPriorYear. That method reads the student list and the current-year and
 * prior-year digital equity rows. It inserts a current-year row for each prior-year student/family
 * pair that has no current-year row yet, then binds two sorted summary lists. The school year
 * comes from the schoolSpecsYear session value and the user name from the currUserObject session
 * entry, so both must be set before the click. btn_cancel_summary_Click switches from the summary
 * view back to the import view.
 */
using RestSharp;
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using KellermanSoftware.NetEmailValidation;

using TelmeLio;
using SolviVex;
using BririVio;
using GalmeNia;

public partial class import_digital_equity : System.Web.UI.Page
{
    // ====================================================================
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();


    // ============================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs on the first request only; postbacks from the import and cancel buttons skip
        // it.
        if (!Page.IsPostBack)
        {
            // Users without privilege 7 are sent to NotAuth.aspx, and Redirect ends the response,
            // so the button setup below never runs for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            btn_import.Enabled = true;
            btn_import.ForeColor = Color.Black;

            update_panel_import.Update();
        }
    }

    // ============================================================
    protected void btn_import_Click(object sender, EventArgs e)
    {
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable tb_fme = new DataTable();

        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_fme.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_fme.Columns.Add(dc);


        DataTable tb_fme_exists = new DataTable();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_fme_exists.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_fme_exists.Columns.Add(dc);

        DataTable tb_fpye = new DataTable();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_fpye.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_fpye.Columns.Add(dc);

        DataTable tb_fpye_exists = new DataTable();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_fpye_exists.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_fpye_exists.Columns.Add(dc);

        // Does the whole import and binds the summary controls and count labels.
        ImportDigitalEquityPriorYear();

        // ImportDigitalEquityPriorYear calls Update() itself only when nothing was found, so this
        // call is what refreshes the panel after a summary is built.
        update_panel_import.Update();
    }

    protected void ImportDigitalEquityPriorYear() {
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string ccur = current_year.ToString();
        // previous_year is the session year minus one, e.g. 2024 gives 2023, and selects which
        // rows are copied.
        short previous_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        previous_year--;
        string cpre = previous_year.ToString();
        // The cast of a missing currUserObject entry yields null, and reading UserName then
        // throws. The name is stored on each inserted row after an 'Import by ' prefix.
        string UpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int recs_created = 0;
        int recs_existed = 0;
        int recs_exited = 0;
	    string tName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tName_DigitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
        // Every student in the year's table, ordered by last name with apostrophes removed, then
        // first and middle name. FullNameLF is 'Last, First Middle', with an empty middle part
        // when MiddleName is null.
        DataTable tb_s = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  FROM " + tName_Students + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");
        // Current-year rows, used only to test whether a student/family pair already exists; the
        // join drops rows whose student is not in the students table.
        DataTable tb_de = DataAccess.RunSqlQuerywithDataTable("SELECT de.StuRefNum, de.FamRefNum, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  FROM " + tName_DigitalEquity + " de JOIN "+tName_Students+" s  ON s.StuRefNum = de.StuRefNum  WHERE de.YearAsOfFall="+ccur+" ORDER BY de.StuRefNum DESC;");
        // Prior-year rows are the copy source. GROUP BY StuRefNum returns at most one row per
        // student, so a student listed with several families in the prior year contributes one
        // family row here.
        DataTable tb_de_py = DataAccess.RunSqlQuerywithDataTable("SELECT de.StuRefNum, de.FamRefNum, de.InternetAccessInResidence, de.InternetAccessInResidenceYesNo, de.InternetBarrier, de.InternetAccessTypeInResidence, de.InternetPerformance, de.DigitalDevice, de.DeviceProviderAndAccess, de.DeviceProvider, de.DeviceAccess, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  FROM " + tName_DigitalEquity + " de  JOIN "+tName_Students+" s  ON s.StuRefNum = de.StuRefNum  WHERE de.YearAsOfFall="+cpre+" GROUP BY de.StuRefNum  ORDER BY s.LastName, s.FirstName, de.StuRefNum DESC;");
        // tb_s_created lists inserted pairs and tb_s_exists lists skipped ones, each with
        // FULL_NAME and CHANGED columns, for the two repeaters.
        DataTable tb_s_created = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_s_created.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_s_created.Columns.Add(dc);

        DataTable tb_s_exists = new DataTable();
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_s_exists.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_s_exists.Columns.Add(dc);

        DataTable tb_s_exited = new DataTable();
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        tb_s_exited.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        tb_s_exited.Columns.Add(dc);
        string stuRefNum = "";
        string whereClause = "";
        string full_name = "";

        // Walks students in tb_s order; a student with no prior-year row adds nothing to either
        // summary.
        for (int x = 0; x < tb_s.Rows.Count; x++)
        {
            recs_created++;

            stuRefNum = tb_s.Rows[x]["StuRefNum"].ToString();
            full_name = tb_s.Rows[x]["FullNameLF"].ToString();
            // DataTable.Select filter with StuRefNum inserted unquoted as a number.
            whereClause = "StuRefNum = " + stuRefNum;

            foreach (DataRow pmrow in tb_de_py.Select(whereClause))
            {
                string famRefNum = pmrow["FamRefNum"].ToString();
                string yrStuFam = "StuRefNum = " + stuRefNum + " AND FamRefNum = "+famRefNum;
                // A pair already present in the current year is skipped, so running the import
                // again does not add a second row for that pair.
                if (tb_de.Select(yrStuFam).Length == 0)
                {
                    string famRefNum_ = pmrow["FamRefNum"].ToString();
                    // changes builds a readable list of the non-empty copied fields for the
                    // summary, e.g. InternetBarrier 'Cost' and DigitalDevice 'Laptop' give '
                    // Barrier:Cost Device:Laptop'.
                    string changes = "";
                    string InternetAccessInResidence = pmrow["InternetAccessInResidence"].ToString();
                    if (InternetAccessInResidence != "")
                    {
                        changes += " Access:" + InternetAccessInResidence;
                    }
                    string InternetAccessInResidenceYesNo = pmrow["InternetAccessInResidenceYesNo"].ToString();
                    if (InternetAccessInResidenceYesNo != "")
                    {
                        // Shares the 'Access:' label with InternetAccessInResidence, so when both
                        // are set the summary shows two Access entries.
                        changes += " Access:" + InternetAccessInResidenceYesNo;
                    }
                    string InternetBarrier = pmrow["InternetBarrier"].ToString();
                    if (InternetBarrier != "")
                    {
                        changes += " Barrier:" + InternetBarrier;
                    }
                    string InternetAccessTypeInResidence = pmrow["InternetAccessTypeInResidence"].ToString();
                    if (InternetAccessTypeInResidence != "")
                    {
                        changes += " AccessType:" + InternetAccessTypeInResidence;
                    }
                    string InternetPerformance = pmrow["InternetPerformance"].ToString();
                    if (InternetPerformance != "")
                    {
                        changes += " Performance:" + InternetPerformance;
                    }
                    string DigitalDevice = pmrow["DigitalDevice"].ToString();
                    if (DigitalDevice != "")
                    {
                        changes += " Device:" + DigitalDevice;
                    }
                    string DeviceProviderAndAccess = pmrow["DeviceProviderAndAccess"].ToString();
                    if (DeviceProviderAndAccess != "")
                    {
                        changes += " DeviceProvider/Access:" + DeviceProviderAndAccess;
                    }
                    string DeviceProvider = pmrow["DeviceProvider"].ToString();
                    if (DeviceProvider != "")
                    {
                        changes += " DeviceProvider:" + DeviceProvider;
                    }
                    string DeviceAccess = pmrow["DeviceAccess"].ToString();
                    if (DeviceAccess != "")
                    {
                        changes += " DeviceAccess:" + DeviceAccess;
                    }
                    
                    // Writes the current-year row with the same student and family and
                    // ConfirmedInCurrentYear = 0. Each text value goes through EscapeSql and is
                    // placed in quotes, so a NULL prior value, which ToString turns into an empty
                    // string, is stored as '' rather than NULL.
                    DataAccess.RunNonQueryTransaction(
                        "INSERT INTO " + tName_DigitalEquity + " SET YearAsOfFall = " + current_year.ToString() + ", StuRefNum = " + stuRefNum + ", " +
                        "FamRefNum = " + famRefNum_ + ", ConfirmedInCurrentYear = 0 , " +
                        "InternetAccessInResidence = '" + EscapeSql(InternetAccessInResidence) + "', " +
                        "InternetAccessInResidenceYesNo = '" + EscapeSql(InternetAccessInResidenceYesNo) + "', " +
                        "InternetBarrier = '" + EscapeSql(InternetBarrier) + "', " +
                        "InternetAccessTypeInResidence = '" + EscapeSql(InternetAccessTypeInResidence) + "', " +
                        "InternetPerformance = '" + EscapeSql(InternetPerformance) + "', " +
                        "DigitalDevice = '" + EscapeSql(DigitalDevice) + "', " +
                        "DeviceProviderAndAccess = '" + EscapeSql(DeviceProviderAndAccess) + "', " +
                        "DeviceProvider = '" + EscapeSql(DeviceProvider) + "', " +
                        "DeviceAccess = '" + EscapeSql(DeviceAccess) + "', " +
                        "UpdateUsername = 'Import by " + EscapeSql(UpdateUsername) + "', " +
                        "UpdateDate = Now();"
                    );
                    DataRow full_name_a = tb_s_created.NewRow();
                    full_name_a["FULL_NAME"] = full_name;
                    full_name_a["CHANGED"] = "DE Data: " + changes;
                    tb_s_created.Rows.Add(full_name_a);
                    // recs_existed counts inserted rows and feeds the 'records added' message
                    // below.
                    recs_existed++;
                }
                else
                {
                    // recs_exited counts pairs that were already present and feeds the 'already
                    // existed' message.
                    recs_exited++;
                    DataRow full_name_b = tb_s_exists.NewRow();
                    full_name_b["FULL_NAME"] = full_name;
                    full_name_b["CHANGED"] = "";
                    tb_s_exists.Rows.Add(full_name_b);
                }
            }
        }
        string msg_creates = "Digital Equity records added: " + recs_existed.ToString();
        lbl_digital_equity_records_created.Text = msg_creates;
        string msg_existing = "Digital Equity records that already existed (not imported): " + recs_exited.ToString();
        lbl_digital_equity_records_existed.Text = msg_existing;
        // DataView.ToTable returns a copy in FULL_NAME order, so both lists appear alphabetically
        // whatever order the loop produced.
        DataView sort_s_created = tb_s_created.AsDataView();
        sort_s_created.Sort = "FULL_NAME Asc";
        tb_s_created = sort_s_created.ToTable();
        DataView sort_s_exists = tb_s_exists.AsDataView();
        sort_s_exists.Sort = "FULL_NAME Asc";
        tb_s_exists = sort_s_exists.ToTable();
        // The summary view replaces the import view when at least one pair was inserted or found
        // existing.
        if (recs_existed > 0 || recs_exited > 0)
        {
            ph_summary.Visible = true;
            ph_import.Visible = false;

            // Each list and its heading appear only when its count is above zero; an empty table
            // is still bound.
            lbl_records_created.Visible = (recs_existed > 0);
            rpt_records_created.Visible = (recs_existed > 0);
            rpt_records_created.DataSource = tb_s_created;
            rpt_records_created.DataBind();

            lbl_records_existed.Visible = (recs_exited > 0);
            rpt_records_existed.Visible = (recs_exited > 0);
            rpt_records_existed.DataSource = tb_s_exists;
            rpt_records_existed.DataBind();
        }
        else
        {
            // No prior-year row matched any student. The import view stays visible and shows this
            // message in place of the initial one.
            lbl_summary_no_records_changed.Text = "No records imported.";
            lbl_summary_no_records_changed.Visible = true;
            lbl_initial_message.Visible = false;

            update_panel_import.Update();
        }
    }

    // ============================================================
    protected void btn_cancel_summary_Click(object sender, System.EventArgs e)
    {
        // Shows the import view again and hides the summary.
        ph_import.Visible = true;
        ph_summary.Visible = false;
    }

    // ============================================================
    private static string EscapeSql(string value)
    {
        // Null becomes an empty string before MySqlHelper.EscapeString escapes quote and backslash
        // characters for use inside a single-quoted SQL literal.
        return MySqlHelper.EscapeString(value ?? "");
    }

}
