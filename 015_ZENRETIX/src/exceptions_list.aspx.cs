/*
 * Lists students who are flagged as excluded from some area (membership, ranking, state reporting,
 * attendance or honor roll), according to the option chosen in rbl_exceptions. search queries the
 * year's Students table, limits the results to the current building unless logged into the
 * district, and leaves out Grade '98'. btn_OK_Click shows the result in GridView_0 and enables
 * printing when rows come back. btn_export_Click sorts the same result by name and passes it
 * through session keys to a shared text export.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ionic.Zip;

public partial class exceptions_list : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a user ID of -1 or privilege 8 lets the page run; everyone else is redirected.
        if (!(CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(8) == true))
        {
            Response.Redirect("~/NotAuth.aspx");
        }
        // The export button is registered for a full postback on every request, because a file
        // download cannot be delivered through a partial-page update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        if (!Page.IsPostBack)
        {
            // The first load defaults to the "Any" option and keeps printing disabled until a
            // search returns rows.
            rbl_exceptions.SelectedValue = "Any";
            btn_print.Enabled = false;
        }
    }
    protected DataTable search()
    {
        string StudentsTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string sSearch = rbl_exceptions.SelectedValue;
        string sBldgNbr = "";
        // Both filters begin with AND and are appended after every WHERE clause below.
        string sGrade = " AND s.Grade!='98'";
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            sBldgNbr = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        }
        string sWhereClause = "";
        string sStatus = "";
        DataTable dt = new DataTable();
        // The four string columns are defined by hand, using the query's alias names, so that the
        // "Any" case can merge several result sets into one table.
        DataColumn col = new DataColumn();

        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Stu ID#";
        dt.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Name";
        dt.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Grade";
        dt.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Exception";
        dt.Columns.Add(col);

        // "Any" runs one query per flag and appends the rows in that order, so a student with
        // several flags appears once per flag, each time with its own Exception text. Example: a
        // student who is both inactive and not ranked gives two rows.
        if (sSearch == "Any")
        {
            sWhereClause = " s.IsMember=0";
            sStatus = "'Inactive'";
            DataTable dtTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
          
            for (int i = 0; i < dtTmp.Rows.Count; i++)
            {
                DataRow drow = dt.NewRow();
                drow["Name"] = dtTmp.Rows[i]["Name"];
                drow["Grade"] = dtTmp.Rows[i]["Grade"];
                drow["Exception"] = dtTmp.Rows[i]["Exception"];
                drow["Stu ID#"] = dtTmp.Rows[i]["Stu ID#"];
                dt.Rows.Add(drow);
            }
            sWhereClause = " s.IsRanked=0";
            sStatus = "'Not to be ranked'";
            dtTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            for (int i = 0; i < dtTmp.Rows.Count; i++)
            {
                DataRow drow = dt.NewRow();
                drow["Name"] = dtTmp.Rows[i]["Name"];
                drow["Grade"] = dtTmp.Rows[i]["Grade"];
                drow["Exception"] = dtTmp.Rows[i]["Exception"];
                drow["Stu ID#"] = dtTmp.Rows[i]["Stu ID#"];
                dt.Rows.Add(drow);
            }
            sWhereClause = " s.IsIncludeInStateReporting=0";
            // The state-reporting label depends on the building's license state: IA and MN each
            // get their own wording, and every other state gets a generic one.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                sStatus = "'Not included in EASIER'";            
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")            
                sStatus = "'Not included in MARSS'";
            else
                sStatus = "'Not included in State reporting'";
            
            dtTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            for (int i = 0; i < dtTmp.Rows.Count; i++)
            {
                DataRow drow = dt.NewRow();
                drow["Name"] = dtTmp.Rows[i]["Name"];
                drow["Grade"] = dtTmp.Rows[i]["Grade"];
                drow["Exception"] = dtTmp.Rows[i]["Exception"];
                drow["Stu ID#"] = dtTmp.Rows[i]["Stu ID#"];
                dt.Rows.Add(drow);
            }
            sWhereClause = " s.IncludeInAttendance=0";
            sStatus = "'Not included in Attendance'";
            dtTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            for (int i = 0; i < dtTmp.Rows.Count; i++)
            {
                DataRow drow = dt.NewRow();
                drow["Name"] = dtTmp.Rows[i]["Name"];
                drow["Grade"] = dtTmp.Rows[i]["Grade"];
                drow["Exception"] = dtTmp.Rows[i]["Exception"];
                drow["Stu ID#"] = dtTmp.Rows[i]["Stu ID#"];
                dt.Rows.Add(drow);
            }
            sWhereClause = " s.IsInHonorRoll=0";
            sStatus = "'Not included in Honor Roll'";
            dtTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            for (int i = 0; i < dtTmp.Rows.Count; i++)
            {
                DataRow drow = dt.NewRow();
                drow["Name"] = dtTmp.Rows[i]["Name"];
                drow["Grade"] = dtTmp.Rows[i]["Grade"];
                drow["Exception"] = dtTmp.Rows[i]["Exception"];
                drow["Stu ID#"] = dtTmp.Rows[i]["Stu ID#"];
                dt.Rows.Add(drow);
            }
            // Only the view is sorted by name; the grid binds through DefaultView and shows that
            // order, while the table's rows stay in query order.
            dt.DefaultView.Sort = "Name ASC";
        }
        else
        {
            // Each single option sets one WHERE condition and one label. An unrecognized value
            // matches every student and gives an empty Exception.
            if (sSearch == "Inactive")
            {
                sWhereClause = " s.IsMember=0";
                sStatus = "'Inactive'";
            }
            else if (sSearch == "NotRanked")
            {
                sWhereClause = " s.IsRanked=0";
                sStatus = "'Not to be ranked'";
            }
            else if (sSearch == "NotState")
            {
                sWhereClause = " s.IsIncludeInStateReporting=0";
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                    sStatus = "'Not included in EASIER'";
                else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    sStatus = "'Not included in MARSS'";
                else
                    sStatus = "'Not included in State reporting'";
            }
            else if (sSearch == "NotAttendance")
            {
                sWhereClause = " s.IncludeInAttendance=0";
                sStatus = "'Not included in Attendance'";
            }
            else if (sSearch == "NotHonorRoll")
            {
                sWhereClause = " s.IsInHonorRoll=0";
                sStatus = "'Not included in Honor Roll'";
            }
            else
            {
                sWhereClause = " true";
                sStatus = "''";
            }
            // dt is replaced by the query result, so the hand-built columns are discarded; the
            // query aliases give the same column names.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID AS 'Stu ID#', CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS Name,s.Grade," + sStatus + " AS 'Exception' FROM " + StudentsTbl + " s  WHERE " + sWhereClause + sBldgNbr + sGrade + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
            
        }
      return dt;
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = search();
        DataView dv = dt.AsDataView();
        // Sort plus ToTable copies the rows into a new table in name order. That table is stored
        // in session with the file name, comma delimiter and header-row count that
        // PrireTia.Common.ExportFile_To_Text reads.
        dv.Sort = "Name Asc";
        dt = dv.ToTable();
        Session["ExportFileName"] = (object)"Exceptions_Text.csv";
        Session["ExportFileDelimiter"] = (object)",";
        Session["ExportFileHeaderRowCount"] = (object)"0";
        Session["ExportFileDataTable"] = (object)dt;
        PrireTia.Common.ExportFile_To_Text();
    }
    protected void btn_OK_Click(object sender, EventArgs e)
    {
      DataTable dt = search();
      // Only the first page load disables printing, so it stays enabled once any search has
      // returned rows.
      if (dt.Rows.Count > 0)
        btn_print.Enabled = true;
      GridView_0.DataSource = dt;
      GridView_0.DataBind();
      // Refreshes only the update_panel_data region that holds the grid.
      update_panel_data.Update();
    }
}
