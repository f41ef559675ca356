/*
 * Builds a printable report of students whose record has a given exception flag turned off, with a
 * header of school name, address, school year and print time. On the first load, the e query value
 * picks one of five flags, or Any for all of them. The page resolves the year-specific student
 * table, restricts rows to the current building unless logged into the district, runs the query
 * and binds the result to GridView_0. The print button reopens the same URL with print=1, which
 * turns paging off and hides the button.
 */
using TelmeLio;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class exceptions_list_output : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Resolved before the postback check, so every query below reads the same year-specific
        // student table.
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        // Starts empty; only the first-load branch fills it.
        System.Data.DataTable dt = new System.Data.DataTable();
        if (!Page.IsPostBack)
        {
            // Check and see if this user is logged in & has permissions.
            CurrentUserSettings.GetCurrentUserPriv(8);

            // e chooses the filter (Any, Inactive, NotRanked, NotState, NotAttendance,
            // NotHonorRoll); print=1 switches to the printable view.
            string exception = Request.QueryString["e"];
            string print = Request.QueryString["print"];
            

            // Stays empty for district logins, which leaves the WHERE clause without a building
            // restriction.
            string building_check = "";

            lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_school_address.Text = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            // Shows the school year as a span, e.g. a session value of 2023 gives "2023-2024"; a
            // missing session value converts to 0 and gives "0-1".
            lbl_school_year.Text = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            lbl_todays_date.Text = DateTime.Now.ToString();

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Appended after the flag condition, so it always joins with AND to whatever
                // filter is chosen.
                building_check = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number;
            }

            // Print mode turns paging off so the whole list renders on one page for printing.
            GridView_0.AllowPaging = print == "1" ? false : true;
            btn_print.Visible = print == "1" ? false : true;

            // Any stacks the results of five separate queries, one per flag. A student with
            // several flags off appears once per flag, each row with its own Exception text.
            if (exception == "Any")
            {
                // The three string columns match the aliases the queries return, so rows can be
                // copied across by column name.
                dt = new System.Data.DataTable();
                System.Data.DataColumn newColumn = new System.Data.DataColumn();
                newColumn.DataType = System.Type.GetType("System.String");
                newColumn.ColumnName = "Name";
                dt.Columns.Add(newColumn);
                newColumn = new System.Data.DataColumn();
                newColumn.DataType = System.Type.GetType("System.String");
                newColumn.ColumnName = "Grade";
                dt.Columns.Add(newColumn);
                newColumn = new System.Data.DataColumn();
                newColumn.DataType = System.Type.GetType("System.String");
                newColumn.ColumnName = "Exception";
                dt.Columns.Add(newColumn);

                string checkbox = " s.IsMember=0";
                string message = "'Inactive'";
                // CONCAT yields "Last, First Middle". IFNULL replaces a missing middle name with
                // an empty string, because MySQL CONCAT returns NULL if any part is NULL. The
                // ORDER BY strips apostrophes, so O'Brien sorts as OBrien.
                System.Data.DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                // Copies each row of this flag's result into the combined table; the other four
                // loops do the same for their flags.
                for (int d = 0; d < dt2.Rows.Count; d++)
                {
                    System.Data.DataRow DR = dt.NewRow();
                    DR["Name"] = dt2.Rows[d]["Name"];
                    DR["Grade"] = dt2.Rows[d]["Grade"];
                    DR["Exception"] = dt2.Rows[d]["Exception"];
                    dt.Rows.Add(DR);
                }

                // Reuses checkbox, message and dt2 for the next flag. Only the WHERE condition and
                // the label literal change between the five queries.
                checkbox = " s.IsRanked=0";
                message = "'Not to be ranked'";
                dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                for (int b = 0; b < dt2.Rows.Count; b++)
                {
                    System.Data.DataRow DR = dt.NewRow();
                    DR["Name"] = dt2.Rows[b]["Name"];
                    DR["Grade"] = dt2.Rows[b]["Grade"];
                    DR["Exception"] = dt2.Rows[b]["Exception"];
                    dt.Rows.Add(DR);
                }

                checkbox = " s.IsIncludeInStateReporting=0";
                message = "'Not included in State reporting'";
                dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                for (int c = 0; c < dt2.Rows.Count; c++)
                {
                    System.Data.DataRow DR = dt.NewRow();
                    DR["Name"] = dt2.Rows[c]["Name"];
                    DR["Grade"] = dt2.Rows[c]["Grade"];
                    DR["Exception"] = dt2.Rows[c]["Exception"];
                    dt.Rows.Add(DR);
                }

                checkbox = " s.IncludeInAttendance=0";
                message = "'Not included in Attendance'";
                dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                for (int g = 0; g < dt2.Rows.Count; g++)
                {
                    System.Data.DataRow DR = dt.NewRow();
                    DR["Name"] = dt2.Rows[g]["Name"];
                    DR["Grade"] = dt2.Rows[g]["Grade"];
                    DR["Exception"] = dt2.Rows[g]["Exception"];
                    dt.Rows.Add(DR);
                }

                checkbox = " s.IsInHonorRoll=0";
                message = "'Not included in Honor Roll'";
                dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                for (int f = 0; f < dt2.Rows.Count; f++)
                {
                    System.Data.DataRow DR = dt.NewRow();
                    DR["Name"] = dt2.Rows[f]["Name"];
                    DR["Grade"] = dt2.Rows[f]["Grade"];
                    DR["Exception"] = dt2.Rows[f]["Exception"];
                    dt.Rows.Add(DR);
                }
                // Merging the five lists breaks the per-query ordering, so the combined view is
                // re-sorted by the Name string. A plain sort keeps apostrophes, unlike the SQL
                // ORDER BY.
                dt.DefaultView.Sort = "Name ASC";

            }
            else
            {
                // A literal true condition applies no flag filter. An e value that matches no
                // branch, or a missing e, lists every student in scope with a blank Exception
                // column.
                string checkbox = " true";
                string message = "''";
                if (exception == "Inactive")
                {
                    checkbox = " s.IsMember=0";
                    message = "'Inactive'";
                }
                else if (exception == "NotRanked")
                {
                    checkbox = " s.IsRanked=0";
                    message = "'Not to be ranked'";
                }
                else if (exception == "NotState")
                {
                    checkbox = " s.IsIncludeInStateReporting=0";
                    message = "'Not included in State reporting'";
                }
                else if (exception == "NotAttendance")
                {
                    checkbox = " s.IncludeInAttendance=0";
                    message = "'Not included in Attendance'";
                }
                else if (exception == "NotHonorRoll")
                {
                    checkbox = " s.IsInHonorRoll=0";
                    message = "'Not included in Honor Roll'";
                }

                // Runs one query, already sorted by the SQL ORDER BY, so no DefaultView sort is
                // needed.
                dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name, s.Grade," + message + " AS 'Exception' FROM " + tableName + " s " +
                    " WHERE " + checkbox + building_check + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            }

            GridView_0.DataSource = dt;
            GridView_0.DataBind();
        }
        else
        {
            // On postback no query runs; the grid's source is set to the empty table created at
            // the top.
            GridView_0.DataSource = dt;
        }

    }
    protected void GridView_0_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Moves to the requested page and rebinds against whatever DataSource the grid currently
        // holds.
        GridView_0.PageIndex = e.NewPageIndex;
        GridView_0.DataBind();
    }
    protected void btn_print_Click(object sender, EventArgs e)
    {
        string exception = Request.QueryString["e"];
        // Passes the current e value through with print=1, along with a _blank target and a window
        // feature string, so the printable copy keeps the same filter.
        ResponseHelper.Redirect("exceptions_list_output.aspx?e=" + exception + "&print=1", "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=800,height=600");
    }
}
