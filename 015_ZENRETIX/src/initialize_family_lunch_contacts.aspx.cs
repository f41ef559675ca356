/*
 * Gives each student in the current year's student table who has no RecordType 7 link in
 * StuContactRef a new RecordType 7 link to the contact on that student's first RecordType 1 link,
 * and lists the result. Page_Load checks privilege 9 and shows the instructions. The Run click
 * reads candidate rows and the highest FamilyNumber for each student, collects one insert per
 * student, runs them all in one call and binds a sorted list to the repeater. No fee or other
 * transactions are touched.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;

public class initialize_family_lunch_contacts : System.Web.UI.Page
{
    protected UpdatePanel update_panel_search;
    protected Label lbl_instructions;
    protected Button btn_run;
    protected progress ucProgress;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_output;
    protected Label lbl_output;
    protected Panel pnl_main;
    protected Repeater rpt_output;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Users without privilege 9 are redirected to the not-authorised page; this check runs
            // only on the first request, not on the Run postback.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string instructions = "";
            instructions = "This option will create a family lunch contact for all students who do not have one.  This new contact will be based on students' primary contacts.";
            lbl_instructions.Text = instructions;
            ph_output.Visible = false;
        }
    }

    /// <summary>
    /// Creates the links in three steps, read, insert and display, and the display shows exactly
    /// the rows that were inserted.
    /// </summary>
    protected void btn_run_Click(object sender, EventArgs e)
    {
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string contactRefTableName = "StuContactRef";
        string contactTableName = "Contacts";

        //determine whether we're in all-buildings/regular version for data filtering sql
        string sDbBuild = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        lbl_output.Text = "";

        string getReqDataSql = "";
        string getDataSql = "";

        // "000" picks the all-buildings queries without the DbBuildingNumber filter; any other
        // license number limits both queries to that building.
        if (sDbBuild == "000")
        {
            // Returns the highest FamilyNumber for each student without a RecordType 7 link; it
            // does not check IsMember, so it covers every student the data query can return.
            getReqDataSql =   "SELECT scr.StuRefNum " +
                                ", MAX(scr.FamilyNumber) AS MaxFamilyNumber " +
                                "FROM " + studentTableName + " s " +
                                    "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (7)) " +
                                "GROUP BY scr.StuRefNum;";


            // Only students with IsMember = 1 and a RecordType 1 link are candidates; sorting by
            // student and then FamilyNumber puts each student's lowest-numbered primary link
            // first.
            getDataSql =    "SELECT scr.StuRefNum " +
                                ", scr.FamRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.FirstName AS StudentFirstName " +
                                ", s.LastName AS StudentLastName " +
                                ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
                                ", c.FirstName AS ContactFirstName " +
                                ", c.LastName AS ContactLastName " +
                                ", scr.RecordType " +
                                "FROM " + studentTableName + " s " +
                                    "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                                    "JOIN " + contactTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (7)) " +
                                    "AND s.IsMember = 1 " +
                                "ORDER BY scr.StuRefNum, scr.FamilyNumber;";
        }
        else
        {
            getReqDataSql = "SELECT scr.StuRefNum " +
                                ", MAX(scr.FamilyNumber) AS MaxFamilyNumber " +
                                "FROM " + studentTableName + " s " +
                                    "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (7)) " +
                                    "AND s.DbBuildingNumber = " + sDbBuild + " " +
                                "GROUP BY scr.StuRefNum;";


            getDataSql = "SELECT scr.StuRefNum " +
                            ", scr.FamRefNum " +
                            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                            ", s.FirstName AS StudentFirstName " +
                            ", s.LastName AS StudentLastName " +
                            ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
                            ", c.FirstName AS ContactFirstName " +
                            ", c.LastName AS ContactLastName " +
                            ", scr.RecordType " +
                            "FROM " + studentTableName + " s " +
                                "JOIN " + contactRefTableName + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                                "JOIN " + contactTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactRefTableName + " WHERE RecordType IN (7)) " +
                                "AND s.IsMember = 1 AND s.DbBuildingNumber = " + sDbBuild + " " +
                            "ORDER BY scr.StuRefNum, scr.FamilyNumber;";
        }

        DataTable requiredData = DataAccess.RunSqlQuerywithDataTable(getReqDataSql);
        DataTable dataToProcess = DataAccess.RunSqlQuerywithDataTable(getDataSql);

        // An empty copy of the result's columns that collects only the links actually created, for
        // display.
        DataTable processedData = dataToProcess.Clone();
        int numRowsToProcess = dataToProcess.Rows.Count;

        int count = 0;

        string insertFamilyContactSql = "";

        if (numRowsToProcess > 0)
        {

            for(int cnt = 0; cnt < numRowsToProcess; cnt++)
            {
                long stuRefNum = Convert.ToInt64(dataToProcess.Rows[cnt]["StuRefNum"]);

                // Rows for the same student are adjacent, so any row that repeats the previous
                // StuRefNum is skipped and only the first primary link is used.
                if (cnt > 0)
                {
                    long prevStuRefNum = Convert.ToInt64(dataToProcess.Rows[cnt-1]["StuRefNum"]);
                    if (stuRefNum == prevStuRefNum)
                        continue;
                }

                // Example: a student whose highest FamilyNumber is 2 gets FamilyNumber 3 on the
                // new link.
                int newFamilyNumber = Convert.ToInt32(requiredData.Select("StuRefNum = " + stuRefNum)[0]["MaxFamilyNumber"]) + 1;
                long contactId = Convert.ToInt64(dataToProcess.Rows[cnt]["FamRefNum"]);
                int recordType = 7;
                bool boolIsUsed = true;
                bool boolIsIncludeInReports = false;
                bool boolIsIncludeInMailings = false;
                // Spliced in without quotes, so Description is stored as SQL NULL.
                string description = "NULL";

                // The bool values are concatenated as True or False, which MySQL reads as boolean
                // literals; nothing is written until the loop ends.
                insertFamilyContactSql += "INSERT INTO " + contactRefTableName + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, RecordType, Description, UpdateDate) VALUES(" +
                                            stuRefNum + ", " +
                                            newFamilyNumber + ", " +
                                            contactId + ", " +
                                            boolIsUsed + ", " +
                                            boolIsIncludeInReports + ", " +
                                            boolIsIncludeInMailings + ", " +
                                            recordType + ", " +
                                            description + ", " +
                                            "Now());";

                DataRow drow = processedData.NewRow();
                drow["StuRefNum"] = stuRefNum;
                drow["FamRefNum"] = contactId;
                drow["StudentName"] = dataToProcess.Rows[cnt]["StudentName"];
                drow["StudentFirstName"] = dataToProcess.Rows[cnt]["StudentFirstName"];
                drow["StudentLastName"] = dataToProcess.Rows[cnt]["StudentLastName"];
                drow["ContactName"] = dataToProcess.Rows[cnt]["ContactName"];
                drow["ContactFirstName"] = dataToProcess.Rows[cnt]["ContactFirstName"];
                drow["ContactLastName"] = dataToProcess.Rows[cnt]["ContactLastName"];
                // The displayed row shows the new type 7, not the source row's 1.
                drow["RecordType"] = recordType;
                    processedData.Rows.Add(drow);

                count += 1;

            }

            // Every collected insert is sent in one call after the loop.
            DataAccess.RunNonQueryTransaction(insertFamilyContactSql);

            pnl_main.Visible = true;
        }
        else
        {
            pnl_main.Visible = false;
        }

        // count is one per student handled, so it equals the number of rows inserted.
        lbl_output.Text = "Created " + count + " new lunch contacts.";

        // The display table is re-sorted by contact name and then student name; this also runs
        // when nothing was created.
        DataView dvTmp = new DataView(processedData);
        dvTmp.Sort = "ContactLastName, ContactFirstName, StudentLastName, StudentFirstName";
        processedData = dvTmp.ToTable();

        rpt_output.DataSource = processedData;
        rpt_output.DataBind();

        // Shown after every run, so a count of 0 is still displayed.
        ph_output.Visible = true;
    }
}
