/*
 * Lets the current teacher view and record lunch counts for one school day. Page_Load enforces the
 * substitute check, fills the day dropdown, selects the day closest to today and calls
 * LoadLunchData. LoadLunchData reads the configured count categories and pivots the teacher's
 * single stored row of CountN columns into one grid row per category. btn_Save_Click reverses that
 * pivot: it reads the grid textboxes back into Count1 to Count12 in grid order, then inserts or
 * updates depending on the HasRow value the load put into the grid. The selected DayNumber and the
 * teacher number from Gradebook together key the stored row, and office users see the data with
 * the grid and Save disabled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using BririVio;
using MySql.Data.MySqlClient;

public partial class Enter_Teacher_Lunch_Count : System.Web.UI.Page
{
    const Int16 STU_PERIOD_ATT_UPDATE_OK = 0;
    const Int16 STU_PERIOD_ATT_NO_ROW = 1;
    const Int16 STU_PERIOD_ATT_REASONCHANGED = 2;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the dropdown keeps its items and
        // selection, so the selected day survives a Save or a day change.
        if (!IsPostBack)
        {
            // A missing session value converts to 0 or false, so only a session with a positive
            // substitute number and no attendance access is sent away. Response.Redirect with one
            // argument ends the response, so nothing below runs for that user.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 &&
                !Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadDays();
            string theTodaysDate;
            // Builds today's date as month/day/year with no leading zeros, the form passed to
            // FindClosestDayNumber.
            theTodaysDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            // An empty list means LoadDays returned no school days, so nothing can be chosen or
            // saved and the grid is not loaded at all.
            if (ddl_DayNames.Items.Count == 0)
            {
                btn_Save.Enabled = false;
                ddl_DayNames.Enabled = false;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Admin user needs to log into ZENRETIX Office (District) and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
            }
            else
            {
                btn_Save.Enabled = true;
                ddl_DayNames.Enabled = true;
                // The returned day number must match one of the bound DayNumber values, because
                // LoadLunchData reads SelectedValue straight into its query.
                ddl_DayNames.SelectedValue = PrireTia.Common.FindClosestDayNumber(theTodaysDate, false).ToString();
                LoadLunchData();
            }

            // A nonzero OfficeUserID marks an office login, which may look at the counts but not
            // change them.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    protected void DisableControls()
    {
        gv_main.Enabled = false;
        btn_Save.Enabled = false;
    }

    protected void LoadLunchData()
    {
        // Count categories and saved counts are per year and building, while the teacher list is
        // only per year.
        string theLunchCountTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchCounts");
        string theLunchCountStudentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherLunchCounts");

        string theTeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        

        // Each row here is one lunch count category; its first column supplies the number used in
        // the CountN column name and CountName supplies the label.
        DataTable theDt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + theLunchCountTableName + ";");

        Int16 theRowsCount = (Int16)theDt.Rows.Count;
        int teacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
        String theBuilding = "";
        String theSelectString = "";

        for (short i = 0; i < theRowsCount; i++)
        {
                // For a category whose first column holds 3 this appends "(CASE WHEN a.Count3 IS
                // NULL THEN 0 ELSE a.Count3 END) AS Count3,", so a missing or NULL count is shown
                // as 0.
                theBuilding = theBuilding + "(CASE WHEN a.Count" + Convert.ToString(theDt.Rows[i][0]) + " IS NULL THEN 0 ELSE a.Count" + Convert.ToString(theDt.Rows[i][0]) + " END) AS Count" + Convert.ToString(theDt.Rows[i][0]) + ",";

        }

        // An empty string means no categories are configured, and the page hides day selection and
        // Save and shows the no-lunch-counts label instead.
        if (theBuilding.Length > 0)
        {
            // Drops the trailing comma left by the last appended column.
            theSelectString = theBuilding.Remove(theBuilding.Length - 1, 1);
            
            // The LEFT JOIN, with the day test in the ON clause, still returns the teacher's row
            // when nothing is saved for that day; HasRow is then -1, otherwise it carries the
            // saved DayNumber. Later steps read only Rows[0] as the teacher's row.
            DataTable theDtRecs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , (CASE WHEN a.DayNumber IS NULL THEN -1 ELSE a.DayNumber END) AS HasRow, " + theSelectString + 
                                                                                " FROM " + theTeachersTableName + " t LEFT JOIN " + theLunchCountStudentsTableName + 
                                                                                " a ON a.TeacherNum = t.TeacherNumber " + 
                                                                                " AND a.DayNumber = " + ddl_DayNames.SelectedValue + 
                                                                                " WHERE t.TeacherNumber = " + teacherNum.ToString() +
                                                                                ";"); 

            // All columns are strings, since the grid shows them as text and the save reads them
            // back as text.
            DataTable theFinalDs = new DataTable();
            DataColumn theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "TeacherNumber";
            theFinalDs.Columns.Add(theColumn);
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "CountLineNumber";
            theFinalDs.Columns.Add(theColumn);
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "CountName";
            theFinalDs.Columns.Add(theColumn);
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "Count";
            theFinalDs.Columns.Add(theColumn);
            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "HasRow";
            theFinalDs.Columns.Add(theColumn);

            for (short i = 0; i < theRowsCount; i++)
            {
                DataRow theRow = theFinalDs.NewRow();
                // The column is named from the loop position, Count1 for the first category, while
                // the query named columns from each category's first column, so the two agree only
                // when those values run 1, 2, 3 in row order.
                string theCountCol = "Count" + (i + 1).ToString();
                theRow["TeacherNumber"] = theDtRecs.Rows[0]["TeacherNumber"].ToString();
                theRow["Count"] = theDtRecs.Rows[0][theCountCol].ToString();
                // HasRow is repeated on every grid row, but btn_Save_Click reads it only from the
                // first one.
                theRow["HasRow"] = theDtRecs.Rows[0]["HasRow"].ToString();
                theRow["CountLineNumber"] = theCountCol;
                theRow["CountName"] = theDt.Rows[i]["CountName"].ToString();
                theFinalDs.Rows.Add(theRow);
            }
            gv_main.DataSource = theFinalDs;
            gv_main.DataBind();
        }
        else
        {
            // With no categories the page shows only the explanatory label.
            btn_Save.Visible = false;
            ddl_DayNames.Visible = false;
            lbl_DayNum.Visible = false;
            lbl_NoLunchCounts.Visible = true;
        }
    }

    protected void LoadDays()
    {
        DataTable theDt = PrireTia.Common.LoadDays();

        // The list shows DayName and posts back DayNumber, which is the key used in every lunch
        // count query.
        ddl_DayNames.DataTextField = "DayName";
        ddl_DayNames.DataValueField = "DayNumber";
        ddl_DayNames.DataSource = theDt;
        ddl_DayNames.DataBind();
    }

    protected void ddl_DayNames_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // Reloads the grid for the newly chosen day, so HasRow and the counts match that day
        // before any save.
        LoadLunchData();
        // Applies the same office-user restriction as the first load.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox myText = (TextBox)e.Row.FindControl("txt_Count");
            // Each count textbox gets its own onblur call to ValidateACount with its rendered
            // ClientID, so the browser script can find that exact box.
            myText.Attributes.Add("onblur", "return ValidateACount('" + myText.ClientID.ToString() + "');");
        }
    }
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        //Table Definitions
        string theTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("TeacherLunchCounts");

        // The same teacher number as in LoadLunchData, so the saved row matches the one that was
        // displayed.
        int teacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
        //end Table Definitions
        DataTable theDt = new DataTable();
        // A one-row staging table with HasRow, DayNumber, TeacherNumber and exactly twelve CountN
        // columns; the save therefore expects at most twelve categories.
        DataColumn theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "HasRow";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "DayNumber";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "TeacherNumber";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count1";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count2";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count3";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count4";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count5";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count6";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count7";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count8";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count9";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count10";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count11";
        theDt.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Count12";
        theDt.Columns.Add(theColumn);
        
        DataRow theRow = theDt.NewRow();
        theRow["DayNumber"] = ddl_DayNames.SelectedValue;
        theRow["TeacherNumber"] = teacherNum.ToString();
        
        // The grid has rows whenever Save is visible, because with no categories LoadLunchData
        // hides the button.
        Label theLunchCountLabel = (Label)gv_main.Rows[0].FindControl("lbl_HasRow");
        theRow["HasRow"] = theLunchCountLabel.Text;

        for (short i = 0; i < gv_main.Rows.Count; i++)
        {
            TextBox theLunchCountText = (TextBox)gv_main.Rows[i].FindControl("txt_Count");
            // Grid row i maps to Count(i+1), the same position rule LoadLunchData used, so each
            // count returns to the column it was read from.
            string theCountCol = "Count" + (i + 1).ToString();
            int theCountValue;
            // Only text that parses as an int is kept: "12" stays "12", while blank or "abc"
            // becomes an empty string, which is written as NULL below.
            theRow[theCountCol] = int.TryParse(theLunchCountText.Text, out theCountValue) ? theCountValue.ToString() : "";
        }

        theDt.Rows.Add(theRow);

        string theSqlQuery = "";
        string theCount1;
        string theCount2;
        string theCount3;
        string theCount4;
        string theCount5;
        string theCount6;
        string theCount7;
        string theCount8;
        string theCount9;
        string theCount10;
        string theCount11;
        string theCount12;

        // Each of the twelve blocks below turns an empty count, whether from an unparsed entry or
        // a column with no grid row, into the SQL literal NULL and otherwise uses the integer text
        // as is.
        if (theDt.Rows[0]["Count1"].ToString().Length == 0)
        {
            theCount1 = "NULL";
        }
        else
        {
            theCount1 = theDt.Rows[0]["Count1"].ToString();
        }

        if (theDt.Rows[0]["Count2"].ToString().Length == 0)
        {
            theCount2 = "NULL";
        }
        else
        {
            theCount2 = theDt.Rows[0]["Count2"].ToString();
        }

        if (theDt.Rows[0]["Count3"].ToString().Length == 0)
        {
            theCount3 = "NULL";
        }
        else
        {
            theCount3 = theDt.Rows[0]["Count3"].ToString();
        }

        if (theDt.Rows[0]["Count4"].ToString().Length == 0)
        {
            theCount4 = "NULL";
        }
        else
        {
            theCount4 = theDt.Rows[0]["Count4"].ToString();
        }

        if (theDt.Rows[0]["Count5"].ToString().Length == 0)
        {
            theCount5 = "NULL";
        }
        else
        {
            theCount5 = theDt.Rows[0]["Count5"].ToString();
        }

        if (theDt.Rows[0]["Count6"].ToString().Length == 0)
        {
            theCount6 = "NULL";
        }
        else
        {
            theCount6 = theDt.Rows[0]["Count6"].ToString();
        }

        if (theDt.Rows[0]["Count7"].ToString().Length == 0)
        {
            theCount7 = "NULL";
        }
        else
        {
            theCount7 = theDt.Rows[0]["Count7"].ToString();
        }

        if (theDt.Rows[0]["Count8"].ToString().Length == 0)
        {
            theCount8 = "NULL";
        }
        else
        {
            theCount8 = theDt.Rows[0]["Count8"].ToString();
        }

        if (theDt.Rows[0]["Count9"].ToString().Length == 0)
        {
            theCount9 = "NULL";
        }
        else
        {
            theCount9 = theDt.Rows[0]["Count9"].ToString();
        }

        if (theDt.Rows[0]["Count10"].ToString().Length == 0)
        {
            theCount10 = "NULL";
        }
        else
        {
            theCount10 = theDt.Rows[0]["Count10"].ToString();
        }

        if (theDt.Rows[0]["Count11"].ToString().Length == 0)
        {
            theCount11 = "NULL";
        }
        else
        {
            theCount11 = theDt.Rows[0]["Count11"].ToString();
        }

        if (theDt.Rows[0]["Count12"].ToString().Length == 0)
        {
            theCount12 = "NULL";
        }
        else
        {
            theCount12 = theDt.Rows[0]["Count12"].ToString();
        }

        // -1 is the HasRow value the LEFT JOIN gives when no row exists for this day and teacher,
        // so it selects an INSERT; any other value means the row exists and is updated.
        if (theDt.Rows[0]["HasRow"].ToString() == "-1")
        {
            theSqlQuery = "INSERT INTO " + theTableName +
                            " (DayNumber, TeacherNum, Count1, Count2, Count3, Count4, Count5, Count6, Count7, Count8, Count9, Count10, Count11, Count12)" +
                            " VALUES (" + ddl_DayNames.SelectedValue + ", " + teacherNum.ToString() + ", " + theCount1 + ", " + theCount2 + ", " + theCount3 + ", " + theCount4 + ", " + theCount5 + ", " + theCount6 + ", " + theCount7 + ", " + theCount8 + ", " + theCount9 + ", " + theCount10 + ", " + theCount11 + ", " + theCount12 + ")";
        }
        else
        {
            // The UPDATE sets all twelve columns, so a category without a grid row, or with an
            // unparsed entry, is reset to NULL.
            theSqlQuery = "UPDATE " + theTableName +
                            " SET Count1 = " + theCount1 +
                            " , Count2 = " + theCount2 + 
                            " , Count3 = " + theCount3 + 
                            " , Count4 = " + theCount4 + 
                            " , Count5 = " + theCount5 + 
                            " , Count6 = " + theCount6 + 
                            " , Count7 = " + theCount7 + 
                            " , Count8 = " + theCount8 + 
                            " , Count9 = " + theCount9 + 
                            " , Count10 = " + theCount10 + 
                            " , Count11 = " + theCount11 +  
                            " , Count12 = " + theCount12 +
                            " WHERE DayNumber = " + ddl_DayNames.SelectedValue + 
                            " AND TeacherNum=" + teacherNum.ToString() + ";";

        }
        // A single statement, either the INSERT or the UPDATE, is sent through the transactional
        // non-query helper.
        TelmeLio.DataAccess.RunNonQueryTransaction(theSqlQuery);

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EnterLunchCountScript", "<script language='javascript'>alert('Lunch Count has been reported.');</script>", false);
        // Reloading after the save refreshes HasRow, so a second save of the same day updates the
        // new row instead of inserting another.
        LoadLunchData();
    }

    protected void lb_Edit_Attendance_OnClick(Object sender, EventArgs e)
    {
        // Sends the teacher to the attendance entry page.
        HttpContext.Current.Response.Redirect("~/CAE/Enter_Teacher_Attend.aspx");
    }
}
