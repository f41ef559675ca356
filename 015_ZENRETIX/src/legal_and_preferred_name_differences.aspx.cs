/*
 * Lists the students of the current building whose preferred full name differs from their legal
 * full name. On the first load the list is shown in a grid. The export button runs the same query
 * again and hands the table to a shared CSV export through session values. Users not logged into a
 * district see only the not-in-district panel.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;

public class legal_and_preferred_name_differences : System.Web.UI.Page
{
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_header;
    protected GridView gv_student_data;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Export is registered as a full postback because a file download cannot be returned from
        // an UpdatePanel's partial postback.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            { pnl_notindistrict.Visible = true; pnl_indistrict.Visible = false; }
            else
            {
                pnl_notindistrict.Visible = false; pnl_indistrict.Visible = true;

                btn_print.Enabled = true;

                DataTable dt = LoadLegalAndPreferredNameDifferences();
                gv_student_data.DataSource = dt;
                gv_student_data.DataBind();
            }
        }
    }

    /// <summary>
    /// Reruns the query on each click so the export reflects current data and not the grid's
    /// earlier binding.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = LoadLegalAndPreferredNameDifferences();

        // The session keys are read by Common.ExportFile_To_Text, so they must be set before that
        // call.
        Session["ExportFileName"] = "Legal_And_Preferred_Name_Differences.csv";
        Session["ExportFileDelimiter"] = ",";
        // StuRefNum is kept in the query for the grid but removed from the exported file.
        dt.Columns.Remove("StuRefNum");
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Loads the students whose legal name differs from their preferred name.
    /// </summary>
    protected DataTable LoadLegalAndPreferredNameDifferences()
    {
        SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Compares "first middle last suffix" built from each set of name fields. TRIM drops the
        // spaces left by a missing middle name or suffix. For example, first "A", last "B" and no
        // middle or suffix give "A B"; against legal first "AA" and last "B", which give "AA B",
        // the row is included. Only the legal fields are wrapped in IFNULL.
        string nameDifferenceFilter = " AND CONCAT(TRIM(CONCAT(s.FirstName, ' ', IFNULL(s.MiddleName, ''))), ' ', TRIM(CONCAT(s.LastName, ' ',IFNULL(s.SuffixName, '')))) "
                                    + "<> CONCAT(TRIM(CONCAT(IFNULL(s.LegalFirstName, ''), ' ', IFNULL(s.LegalMiddleName, ''))), ' ', TRIM(CONCAT(IFNULL(s.LegalLastName,''), ' ',IFNULL(s.LegalSuffixName, '')))) ";

        // Rows are included only when all four preferred and legal first and last names are
        // non-empty. A NULL also fails the != '' test. Sorting is by preferred last name with
        // apostrophes removed, then first name and middle name.
        string selectstatement = "SELECT s.StuRefNum , s.LastName PreferredLastName , s.FirstName PreferredFirstName , s.MiddleName AS PreferredMiddleName , s.SuffixName AS PreferredSuffixName "
                                + ", s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName "
                                + " FROM " + StudentsTablename + " s "
                                + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + nameDifferenceFilter
                                + " AND s.LastName != ''  AND s.FirstName != ''  AND s.LegalLastName != ''  AND s.LegalFirstName != '' "
                                + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectstatement);
    }
}
