using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;

using MySql.Data.MySqlClient;

using PrireTia;
using TelmeLio;

public class drop_add_report : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel UpdatePanel;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Panel pnl_content;
    protected System.Web.UI.WebControls.GridView GridView_0;
    protected System.Web.UI.WebControls.GridView GridView_1;

    //-------------------------------------------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string tableAttendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tableEnrollHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tableEnrollHist_NE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string tableLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

		if( !Page.IsPostBack )
		{
			if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
			}

			// Make sure instructors can only access what they are supposed to see.
			CurrentUserSettings.GetCurrentUserPriv((int)TeacherPortalPages.Reports);

            //-------------------

            // Get needed school specs.
            int currBuildingId_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // Load each table's data and add it to the gridview.
            GridView_0.DataSource = LoadAdds();
            GridView_0.DataBind();

            //-------------------

            GridView_1.DataSource = LoadDrops();
            GridView_1.DataBind();
        }
    }

    //-------------------------------------------------------------------------
    protected DataTable LoadAdds()
    {
        // Establish variables for the table names and common columns.

        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string tableAttendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tableAddCodes = "Static_AttendanceAddCodes_WI";
        string tableGroupNames = "static_kindergartengroups";

        // Get needed school specs.
        short currYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        string currSchoolYear_String = String.Format("{0:00}{1:00}", (currYear % 100), ((currYear + 1) % 100));
        int currBuildingId_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //-------------------
        // Retrieve and return the data

        string query = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            query = "SELECT 'Add' AS 'Drop or Add' " +
                ", CAST(att.DayNumber AS DECIMAL) AS DayNumber " +
                ", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName,', ',s.FirstName) AS Name " +
                ", wac.AddCodeAlpha AS AddCode " +
                " FROM " + tableAttendance + " att" +
                " JOIN " + tableStudents + " s " +
                " ON att.sturefnum = s.sturefnum" +
                " JOIN " + tableDayNames + " d" +
                " ON att.DayNumber = d.DayNumber" +
                " LEFT JOIN " + tableAddCodes + " wac" +
                " ON att.AddCode=wac.AddCode" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IncludeInAttendance = 1" +
                " AND att.AddCode IS NOT NULL" +
                " ORDER BY att.DayNumber ASC, s.LastName ASC, s.FirstName ASC;";
        }
        else
        {
            query = "SELECT 'Add' AS 'Drop or Add' " +
                ", CAST(att.DayNumber AS DECIMAL) AS DayNumber " +
                ", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName,', ',s.FirstName) AS Name " +
                ", att.AddCode " +
                " FROM " + tableAttendance + " att" +
                " JOIN " + tableStudents + " s " +
                " ON att.sturefnum = s.sturefnum" +
                " JOIN " + tableDayNames + " d" +
                " ON att.DayNumber = d.DayNumber" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IncludeInAttendance = 1" +
                " AND att.AddCode IS NOT NULL" +
                " ORDER BY att.DayNumber ASC, s.LastName ASC, s.FirstName ASC;";
        }

        DataTable resultTable = DataAccess.RunSqlQuerywithDataTable(query);

        resultTable.Columns.Remove("DayNumber");
        return resultTable;
    }

    //-------------------------------------------------------------------------
    protected DataTable LoadDrops()
    {
		// Establish variables for the table names and common columns.

		string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
		string tableDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
		string tableAttendance = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tableEnrollHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string tableEnrollHist_NE = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
        string tableLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tableDropCodes = "Static_AttendanceDropCodes_WI";
        string tableGroupNames = "static_kindergartengroups";

        // Get needed school specs.
        short currYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        string currSchoolYear_String = String.Format("{0:00}{1:00}", (currYear % 100), ((currYear + 1) % 100));
        int currBuildingId_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //-------------------
        // Retrieve and return the data

        string query;

        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            query = "SELECT 'Drop' AS 'Drop or Add' " +
                ", CAST(att.DayNumber AS DECIMAL) AS DayNumber " +
                ", CAST(DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS CHAR) AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName,', ',s.FirstName) AS Name " +
                ", s.LastName " +
                ", s.FirstName " +
                ", wdc.DropCodeAlpha AS DropCode " +
                " FROM " + tableAttendance + " att" +
                " JOIN " + tableStudents + " s " +
                " ON att.sturefnum = s.sturefnum" +
                " JOIN " + tableDayNames + " d" +
                " ON att.DayNumber = d.DayNumber" +
                " LEFT JOIN " + tableDropCodes + " wdc" +
                " ON att.DropCode=wdc.DropCode" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IncludeInAttendance = 1" +
                " AND att.DropCode IS NOT NULL" +
                " ORDER BY att.DayNumber ASC, s.LastName ASC, s.FirstName ASC;";
        }
        else
        {
            query = "SELECT 'Drop' AS 'Drop or Add' " +
                ", CAST(att.DayNumber AS DECIMAL) AS DayNumber " +
                ", CAST(DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS CHAR) AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName,', ',s.FirstName) AS Name " +
                ", s.LastName " +
                ", s.FirstName " +
                ", CAST(att.DropCode AS CHAR) AS DropCode " +
                " FROM " + tableAttendance + " att" +
                " JOIN " + tableStudents + " s " +
                " ON att.sturefnum = s.sturefnum" +
                " JOIN " + tableDayNames + " d" +
                " ON att.DayNumber = d.DayNumber" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IncludeInAttendance = 1" +
                " AND att.DropCode IS NOT NULL" +
                " ORDER BY att.DayNumber ASC, s.LastName ASC, s.FirstName ASC;";
        }

        DataTable dtInSchoolYear = DataAccess.RunSqlQuerywithDataTable(query);
        DataTable resultTable;

        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            // This function needs to consider the date the student exited AS PART OF what "…or drop prior to a school day" means in the instructions below:
			//-------------------------------------------------------------------------
			// * The Drop/Add Report Alert should be viewed weekly (or at school’s discretion) to identify students needing a
			// School Day Adjustment. A school day adjustment can be applied online via the Student
			// Profile for the day which a student adds or drops a class, or drop prior to a school day,
			// no earlier than the 4th Friday of September).More information on the adjustment process can be found at: http://dpi.wi.gov/node/4791. 

            // Handle students that exited prior to having any days (since the date of exit IS the only option on the list of drops)
            // Load students that were not a member THIS SCHOOL YEAR.
            DataTable dtAlreadyExited = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT 'Drop' AS 'Drop or Add' " +
                ", CAST(0 AS DECIMAL) AS DayNumber " +
                ", CAST('Prior to SchYr' AS CHAR) AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS Name " +
                ", s.LastName " +
                ", s.FirstName " +
                ", CAST(IFNULL(e.ExitCode, 0) AS CHAR) AS DropCode " +
                " FROM " + tableStudents + " s " +
                " LEFT JOIN " + tableEnrollHist + " e" +
                " ON s.StuRefNum = e.StuRefNum" +
                " LEFT JOIN " + tableLastLocation + " ll" +
                " ON s.StuRefNum = ll.StuRefNum" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IsMember = 0" +
                " AND ll.LastLocation IS NOT NULL" +
                " AND ll.LastLocation <> 0;");
            
            // If they are already in the list (ie, they dropped AFTERWARD, do not include them.
            bool studentsWereRemoved = false;
            for (int i = 0; i < dtAlreadyExited.Rows.Count; i++)
            {
                if (dtAlreadyExited.Rows[i].RowState != DataRowState.Deleted)
                {
                    string currStudentId = dtAlreadyExited.Rows[i]["StudentID"].ToString();
                    string studentIdLine = "StudentID = " + currStudentId;
                    DataRow[] foundRows = dtAlreadyExited.Select(studentIdLine);
                    if (foundRows.Length == 1)
                    {
                        // Look for this student in the old attendance table for a subsequent drop and delete(not add to) it if it exists.
                        DataTable dtNewDropFound = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT 'Drop' AS 'Drop or Add' " +
                                ", CAST(0 AS DECIMAL) AS DayNumber " +
                                ", CAST('Prior to SchYr' AS CHAR) AS Date " +
                                ", s.StudentID " +
                                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                                ", CONCAT(s.LastName, ', ', s.FirstName) AS Name " +
                                ", s.LastName " +
                                ", s.FirstName " +
                                ", CAST(att.DropCode AS CHAR) AS DropCode " +
                                " FROM " + tableStudents + " s " +
                                " JOIN " + tableAttendance + " att" +
                                " ON s.StuRefNum = att.StuRefNum" +
                                " LEFT JOIN " + tableGroupNames + " x" +
                                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                                " WHERE att.DropCode IS NOT NULL" +
                                " AND att.DropCode <> 0" +
                                " AND s.StudentID = '" + MySqlHelper.EscapeString(currStudentId) + "';");
                        if (dtNewDropFound.Rows.Count > 0)
                        {
                            // A new drop was found, so delete the row.
                            dtAlreadyExited.Rows[i].Delete();
                            studentsWereRemoved = true;
                        }
                    }
                    else if (foundRows.Length > 1)
                    {
                        // This should not happen (ie, a student ID among all students should be unique
						// for any given state's rules, but in any case, this will handle it. We just remove the row(s) completely since this is only for <= 1 for 1+.
                        for (int j = 0; j < dtAlreadyExited.Rows.Count; j++)
                        {
                            if (dtAlreadyExited.Rows[j].RowState != DataRowState.Deleted && currStudentId == dtAlreadyExited.Rows[j]["StudentID"].ToString())
                            {
                                dtAlreadyExited.Rows[j].Delete();
                                studentsWereRemoved = true;
                            }
                        }
                    }
                }
            }
            // Commit all the row deletions.
            if (studentsWereRemoved)
            {
                dtAlreadyExited.AcceptChanges();
            }

            // Add this missing list of students to the regular list.
            dtAlreadyExited.Merge(dtInSchoolYear);

            resultTable = dtAlreadyExited;
        }
		//-------------------------------------------------------------------------
		// * For OOS students with an exit date, the option to place them OOS
		// using the ‘Last Location Code’ field as an after-the-fact attendance record was added for
		// this school year.The ‘Last Location Code’ field can be found on the Enrollment tab in
		// the student profile.Although this should not be a preferred method for routine attendance,
		// using this field for students exiting the district will assure that an appropriate OOS record is
		// on the Drop/Add report. NOTICE: This field should not be utilized for popping out of a class or leaving school for the day.

        else if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 6)
        {
            // Handle students that exited prior to having any days (since the date of exit IS the only option on the list of drops)
            DataTable dtAlreadyExited = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT 'Drop' AS 'Drop or Add' " +
                ", CAST(0 AS DECIMAL) AS DayNumber " +
                ", CAST('Prior to SchYr' AS CHAR) AS Date " +
                ", s.StudentID " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS Name " +
                ", s.LastName " +
                ", s.FirstName " +
                ", CAST(IFNULL(e.ExitCode, 0) AS CHAR) AS DropCode " +
                " FROM " + tableStudents + " s " +
                " LEFT JOIN " + tableEnrollHist_NE + " e" +
                " ON s.StuRefNum = e.StuRefNum" +
                " LEFT JOIN " + tableLastLocation + " ll" +
                " ON s.StuRefNum = ll.StuRefNum" +
                " LEFT JOIN " + tableGroupNames + " x" +
                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                " WHERE s.DbBuildingNumber = " + currBuildingId_int.ToString() +
                " AND s.IsMember = 0" +
                " AND ll.LastLocation IS NOT NULL" +
                " AND ll.LastLocation <> 0;");

            // If they are already in the list (ie, they dropped AFTERWARD, do not include them.
            bool studentsWereRemoved = false;
            for (int i = 0; i < dtAlreadyExited.Rows.Count; i++)
            {
                if (dtAlreadyExited.Rows[i].RowState != DataRowState.Deleted)
                {
                    string currStudentId = dtAlreadyExited.Rows[i]["StudentID"].ToString();
                    string studentIdLine = "StudentID = " + currStudentId;
                    DataRow[] foundRows = dtAlreadyExited.Select(studentIdLine);
                    if (foundRows.Length == 1)
                    {
                        // Look for this student in the old attendance table for a subsequent drop and delete(not add to) it if it exists.
                        DataTable dtNewDropFound = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT 'Drop' AS 'Drop or Add' " +
                                ", CAST(0 AS DECIMAL) AS DayNumber " +
                                ", CAST('Prior to SchYr' AS CHAR) AS Date " +
                                ", s.StudentID " +
                                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                                ", CONCAT(s.LastName, ', ', s.FirstName) AS Name " +
                                ", s.LastName " +
                                ", s.FirstName " +
                                ", CAST(att.DropCode AS CHAR) AS DropCode " +
                                " FROM " + tableStudents + " s " +
                                " JOIN " + tableAttendance + " att" +
                                " ON s.StuRefNum = att.StuRefNum" +
                                " LEFT JOIN " + tableGroupNames + " x" +
                                " ON s.KindergartenGroup = x.KindergartenGroupType" +
                                " WHERE att.DropCode IS NOT NULL" +
                                " AND att.DropCode <> 0" +
                                " AND s.StudentID = '" + MySqlHelper.EscapeString(currStudentId) + "';");
                        if (dtNewDropFound.Rows.Count > 0)
                        {
                            // A new drop was found, so delete the row.
                            dtAlreadyExited.Rows[i].Delete();
                            studentsWereRemoved = true;
                        }
                    }
                    else if (foundRows.Length > 1)
                    {
                        // This should not happen (ie, a student ID among all students should be unique
						// for any given state's rules, but in any case, this will handle it. We just remove the row(s) completely since this is only for <= 1 for 1+.
                        for (int j = 0; j < dtAlreadyExited.Rows.Count; j++)
                        {
                            if (dtAlreadyExited.Rows[j].RowState != DataRowState.Deleted && currStudentId == dtAlreadyExited.Rows[j]["StudentID"].ToString())
                            {
                                dtAlreadyExited.Rows[j].Delete();
                                studentsWereRemoved = true;
                            }
                        }
                    }
                }
            }
            // Commit all the row deletions.
            if (studentsWereRemoved)
            {
                dtAlreadyExited.AcceptChanges();
            }

            // Add this missing list of students to the regular list.
            dtAlreadyExited.Merge(dtInSchoolYear);

            resultTable = dtAlreadyExited;
        }
        else
        {
            resultTable = dtInSchoolYear;
        }
        // Sort once more after any additions of data.
        DataView dv_sort = new DataView(resultTable);
        dv_sort.Sort = "DayNumber, LastName, FirstName";
        resultTable = dv_sort.ToTable();

        resultTable.Columns.Remove("DayNumber");
        resultTable.Columns.Remove("LastName");
        resultTable.Columns.Remove("FirstName");
        return resultTable;
    }
    //-------------------------------------------------------------------------
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable targetTable = new DataTable();

        targetTable.Merge(LoadAdds());
        targetTable.Merge(LoadDrops());

        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = targetTable;
        Session["ExportFileName"] = "Drop_Add_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Common.ExportFile_To_Text();
    }
}
