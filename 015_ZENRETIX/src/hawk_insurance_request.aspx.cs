/*
 * Builds a randomly ordered list of families that have at least one member student on free or
 * reduced lunch, excluding students with grade 98 and families that already have an undeleted type
 * 20 transaction. It shows that list and stores a trimmed copy in Session. Each family is reached
 * through the student's RecordType 7 contact, or, for students with no RecordType 7 link, through
 * the RecordType 1 contact. The export button later writes the Session copy as a tab-separated
 * text file download, so TestLunchStatus must run in the same session before the export.
 */
using ZENRETIX.Global;
using TelmeLio;
using System;
using System.Data;
using System.IO;
using System.Text;
using ReadOnlyClass;
using System.Web;
using ZENRETIXEncryptionV5;
using System.Web.UI;
using System.Web.UI.WebControls;

public class hawk_insurance_request : System.Web.UI.Page
{
    string todays_date = DateTime.Now.ToString();
    protected PlaceHolder ph_directions;
    protected Label lbl_message1;
    protected Label Label15;
    protected Label Label17;
    protected Label Label16;
    protected Label Label12;
    protected Label Label14;
    protected Label Label13;
    protected Label Label18;
    protected Label Label1;
    protected Label Label4;
    protected Label Label5;
    protected Label Label6;
    protected Button btn_capture;
    protected Button btn_print;
    protected Panel pnl_student_errors;
    protected UpdatePanel update_panel_student_errors;
    protected Label lbl_header_description;
    protected Repeater rpt_student_record;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(9);
            CurrentUserSettings.GetCurrentUserPriv(12);

            TestLunchStatus();
        }
    }

    /// <summary>
    /// Runs two queries of the same shape: an eligible count without the transaction exclusion,
    /// used only for the header, and the list itself with a LEFT JOIN that keeps only families
    /// where clt.FamRefNum IS NULL.
    /// </summary>
    protected void TestLunchStatus()
    {

        string student_tbl = SqlTableDefinitions.GetAYearTablename("Students");
        string lunch_tbl = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string contact_tbl = "Contacts";
        string contactref_tbl = "StuContactRef";
        string contactlunchtrans_tbl = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string building_number_filter = "";
        // A building number of 0 leaves the filter empty, so the queries then cover every
        // building.
        if (building_number > 0)
        {
            building_number_filter = " AND stu.DbBuildingNumber='" + building_number.ToString() + "'";
        }

        //
        // Get Number of eligible students so we can add to heading.
        // Avoid bringing back a distinct query by grouping instead.
        //
        DataTable dt_eligible4insurance = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum FROM " + student_tbl + " stu JOIN " + lunch_tbl + " sl ON sl.StuRefNum=stu.StuRefNum JOIN " + contactref_tbl + " scr ON scr.StuRefNum=stu.StuRefNum AND scr.RecordType=7 JOIN " + contact_tbl + " c ON c.FamRefNum=scr.FamRefNum WHERE stu.IsMember AND sl.LunchStatus IN ('F','R') AND stu.Grade!=98" + (building_number_filter) + " GROUP BY c.FamRefNum UNION SELECT c.FamRefNum FROM " + student_tbl + " stu JOIN " + lunch_tbl + " sl ON sl.StuRefNum=stu.StuRefNum JOIN " + contactref_tbl + " scr ON scr.StuRefNum=stu.StuRefNum AND scr.RecordType=1 JOIN " + contact_tbl + " c ON c.FamRefNum=scr.FamRefNum WHERE stu.IsMember AND sl.LunchStatus IN ('F','R') AND stu.Grade!=98 AND stu.StuRefNum NOT IN(SELECT StuRefNum FROM " + contactref_tbl + " WHERE RecordType = 7)" + (building_number_filter) + " GROUP BY c.FamRefNum ;");

        //
        // Find Results: Get a list of applicable Families for Insurance.
        // All Students (at least One) on Free or Reduced Status.
        // Aggregate where Fam if PRIMARY EMER CONT is NULL then use REGULAR CONTACT.
        //

        //
        // FamRefNo Final list of families
        //
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 'Family: ' AS NameLabel, CONCAT(c.LastName,', ',c.FirstName) AS Name, c.FirstName,c.LastName,c.Address,c.Address2,c.City,c.State,c.Zip, CAST('0' AS UNSIGNED INTEGER) AS RandomNumber FROM " + student_tbl + " stu JOIN " + lunch_tbl + " sl ON sl.StuRefNum=stu.StuRefNum JOIN " + contactref_tbl + " scr ON scr.StuRefNum=stu.StuRefNum AND scr.RecordType=7 JOIN " + contact_tbl + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + contactlunchtrans_tbl + " clt ON clt.FamRefNum=c.FamRefNum AND TransactionType=" + (20).ToString() + " AND IsBeenDeleted=0 WHERE stu.IsMember AND sl.LunchStatus IN ('F','R') AND stu.Grade!=98" + (building_number_filter) + " AND clt.FamRefNum IS NULL GROUP BY c.FamRefNum UNION SELECT 'Family: ' AS NameLabel, CONCAT(c.LastName,', ',c.FirstName) AS Name, c.FirstName,c.LastName,c.Address,c.Address2,c.City,c.State,c.Zip, CAST('0' AS UNSIGNED INTEGER) AS RandomNumber FROM " + student_tbl + " stu JOIN " + lunch_tbl + " sl ON sl.StuRefNum=stu.StuRefNum JOIN " + contactref_tbl + " scr ON scr.StuRefNum=stu.StuRefNum AND scr.RecordType=1 JOIN " + contact_tbl + " c ON c.FamRefNum=scr.FamRefNum LEFT JOIN " + contactlunchtrans_tbl + " clt ON clt.FamRefNum=c.FamRefNum AND TransactionType=" + (20).ToString() + " AND IsBeenDeleted=0 WHERE stu.IsMember AND sl.LunchStatus IN ('F','R') AND stu.Grade!=98 AND stu.StuRefNum NOT IN(SELECT StuRefNum FROM " + contactref_tbl + " WHERE RecordType = 7)" + (building_number_filter) + " AND clt.FamRefNum IS NULL GROUP BY c.FamRefNum ORDER BY LastName, FirstName;");

        // Each row gets a value from 0 to 31999 and the view is sorted by it, which shuffles the
        // families. Equal values can occur, and their order among themselves is not fixed.
        Random rd = new Random();

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            dt.Rows[i]["RandomNumber"] = Convert.ToInt32(rd.Next(32000));
        }

        DataView dv = new DataView(dt);
        dv.Sort = "RandomNumber ASC";

        DataTable dt_export = new DataTable();
        dt_export = dv.ToTable();

        DataTable dt_random = new DataTable();
        dt_random = dt_export.Clone();

        foreach (DataRow drow in dt_export.Rows)
        {
            dt_random.ImportRow(drow);
        }

        //Must Remove Concatenated Columns so import works correctly.
        dt_random.Columns.RemoveAt(0);
        // The first two removals drop NameLabel and Name. Together with the RandomNumber removal
        // below, seven columns remain: FirstName, LastName, Address, Address2, City, State and
        // Zip.
        dt_random.Columns.RemoveAt(0);

        //MUST REMOVE THE LAST RANDOM NUMBER COLUMN OR THE DATA FILE WILL NOT IMPORT CORRECTLY.
        dt_random.Columns.RemoveAt(dt_random.Columns.Count - 1);

        //
        // Store AS A SESSION VARIABLE FOR EXPORT
        //
        Session["ExportListFile"] = dt_random;

        string eligible_students = dt_export.Rows.Count.ToString();
        string eligible_4insurance_count = dt_eligible4insurance.Rows.Count.ToString();
        // The first number is the count of families still without a transaction, and the second is
        // the count of all eligible families.
        lbl_header_description.Text = $"Hawki Insurance Requests {eligible_students:0} of {eligible_4insurance_count:0} eligible";

        rpt_student_record.DataSource = dt_export;
        rpt_student_record.DataBind();
        
        update_panel_student_errors.Update();
    }

    /// <summary>
    /// Each row becomes one line in which every value is followed by a tab, including the last, and
    /// then CRLF. For example, a seven-column row writes seven tabs. DBNull passes the null check
    /// and is written as empty text.
    /// </summary>
    protected void btn_create_text_file(object sender, EventArgs e)
    {
        DataTable dt = (DataTable)Session["ExportListFile"]; //query data to datatable

        string filename = "HawkiInsuranceRequests.txt";
        // GetTempFileName creates an empty file and returns its full path, which the FileStream
        // then overwrites.
        string tempFileLocation = System.IO.Path.GetTempFileName();  // Poorly Documented. Returns full path(and not just the file name)   

        StreamWriter sw = null;
        sw = new StreamWriter(new FileStream(tempFileLocation, FileMode.Create)); //write the file to temporary directory .. relies on IIS user permissions to TEMP directory

        StringBuilder sb = new StringBuilder();

        int columnCount = dt.Columns.Count;

        int row_count = 0;

        // Write the data
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            for (int i = 0; i < columnCount; i++)
            {
                if (dt.Rows[j][i] != null)
                {
                    sb.Append(Convert.ToString(dt.Rows[j][i]));
                    sb.Append(("\t"));
                }
            }

            sb.Append("\r\n");
            row_count++;
        }

        sw.Write(sb.ToString());
        sw.Close();

        FileInfo fInfo = new FileInfo(tempFileLocation);

        // The temp file is sent as an attachment, and a count header carries the number of rows.
        // The file is deleted after the flush, and Response.End stops the request there.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fInfo.FullName);
        Response.AddHeader("count", row_count.ToString());
        Response.Flush();

        fInfo.Delete();

        Response.End();
    }
}
