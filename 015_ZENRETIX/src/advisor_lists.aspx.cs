/*
 * Builds advisor (homeroom) rosters for the current building. Page_Load binds the building's
 * advisors into gv_advisors, and the user ticks advisors in that grid and report columns in
 * cbl_options. btn_search_OnClick runs one query per ticked advisor and writes an HTML table for
 * each into div1, headed by a count line from BuildBoysAndGirlsString. btn_export_Click runs a
 * single query across all ticked advisors and hands the resulting DataTable to the exporter
 * through Session entries. Both handlers read the same option values and the same row controls by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Xml.Linq;
using ZENRETIX.Dash;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Web.Script.Serialization;


public class advisor_lists : System.Web.UI.Page
{
    /// <summary>
    /// Control fields wired to the page markup. Page_Load toggles the two district panels, both
    /// click handlers read the ticked rows of gv_advisors and the selected items of cbl_options,
    /// and btn_search_OnClick writes its report into div1.
    /// </summary>
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_advisors;
    protected System.Web.UI.WebControls.Panel pnl_advisors;
    protected System.Web.UI.WebControls.GridView gv_advisors;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.CheckBoxList cbl_options;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div1;


    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full synchronous postback, which a downloaded file response
        // needs, because an asynchronous partial-page postback cannot carry one. This is
        // registered on every request, not only on the first.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);
       
        // Everything below runs only on the first request, not on postbacks from the buttons.
        if (!Page.IsPostBack)
        {
            // When LoggedIntoDistrict returns true, the in-district panel shows and the method
            // returns at once. So the privilege call, the option label and the advisor grid
            // binding below run only when it returns false.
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

            //need to determine if user has access to Reports (priv 8).  If they don't, set some session variables necessary for the popup window to close with a message.
            CurrentUserSettings.GetCurrentUserPriv(8);
            // Only the text of the third option (index 2) changes, depending on the state of the
            // first building entry. Its Value is left as is, so the switches in both click
            // handlers see the same value whichever label is shown. The list must hold at least
            // three items or this index throws.
            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA") 
            {
                cbl_options.Items[2].Text = "Sex";
            } 
            else
            {
                cbl_options.Items[2].Text = "Gender";
            }
            //load advisors
            DataTable dt = NorleTro.Student.LoadAdvisors( Convert.ToInt32( Lic_Specs.CurrentBuildingSpecs().lic_Number ) );
            // Binds the advisors of the current building. Each row is expected to hold the
            // cbx_advisor checkbox and the txt_advisorID textbox that both click handlers look up
            // by ID.
            gv_advisors.DataSource = dt;
            gv_advisors.DataBind();

            // Print stays disabled until a search produces at least one advisor section with
            // students.
            btn_print.Enabled = false;
        }
    }

    /// <summary>
    /// Exports one CSV covering every ticked advisor. Columns come from cbl_options and advisors
    /// from the grid. The file is produced by storing its name, delimiter, header count and table
    /// in Session and then calling the exporter.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string sfilename = "";
        string sfiledelimiter = "";
        sfilename = "Advisor_Lists.csv";
        sfiledelimiter = ",";
        Session["ExportFileName"] = sfilename;
        Session["ExportFileDelimiter"] = sfiledelimiter;

        //get table name from year
        string csTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // Unlike the year-specific tables resolved through GetAYearTablename, these contact tables
        // are used by fixed name.
        string csScrTableName = "StuContactRef";
        string csContactsTableName = "Contacts";
        string csContactsPhonesTableName = "ContactsPhones";
        string csTeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string csTagTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string csBusTableName = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        // New birth sex table name.
        string csScroInfoTableName = "StuContactRefOther";


        bool reok = false;
        // The building number is concatenated into the WHERE clause, so students of other
        // buildings in the same year table are left out.
        int curBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //bools to determine how many columns we print
        bool printID = false;
        bool printGrade = false;
        bool printGender = false;
        bool printSex = false;
        bool printLocker = false;
        bool printBirthday = false;
        bool printBus = false;
        bool printBusLoc1 = false;
        bool printBusLoc2 = false;
        bool printBusLoc3 = false;
        bool printPrimContactName = false;
        bool printAddr1 = false;
        bool printAddr2 = false;
        bool printCSZ = false;
        bool printPhone = false;
        bool printPrimContactEmail = false;
        bool printTag = false;

        // Maps each selected option's Value to a flag; unselected items are ignored. Any selected
        // Value not named here throws, so a new checkbox item needs a case in this switch and in
        // the matching one in btn_search_OnClick.
        for (int i = 0; i < cbl_options.Items.Count; i++)
        {
            if (cbl_options.Items[i].Selected)
            {
                switch (cbl_options.Items[i].Value)
                {
                    case "ID": printID = true; break;
                    case "Grade": printGrade = true; break;
                    case "Gender": printGender = true; break;
                    case "Sex": printSex = true; break;
                    case "Locker": printLocker = true; break;
                    case "Birth": printBirthday = true; break;
                    case "Bus": printBus = true; break;
                    case "BusLoc1": printBusLoc1 = true; break;
                    case "BusLoc2": printBusLoc2 = true; break;
                    case "BusLoc3": printBusLoc3 = true; break;
                    case "PrimContactName": printPrimContactName = true; break;
                    case "Addr": printAddr1 = true; break;
                    case "Addr2": printAddr2 = true; break;
                    case "CSZ": printCSZ = true; break;
                    case "Phone": printPhone = true; break;
                    case "PrimContactEmail": printPrimContactEmail = true; break;
                    case "Tag": printTag = true; break;
                    default: throw new Exception("Unknown field selected for inclusion in Advisor Lists.");
                }
            }
        }

        //Now build our report
        div1.InnerHtml = "";

        // Collects the ticked advisors' numbers as a comma list. For example, ticked rows with IDs
        // 12 and 7 give '12,7,' before the trailing comma is dropped below.
        string selAdvIDs = "";
        foreach (GridViewRow row in gv_advisors.Rows)
        {
            // FindControl returns null when a row lacks that control, and such rows are skipped.
            CheckBox chk = (CheckBox)row.FindControl("cbx_advisor");
            if (chk != null && chk.Checked)
            { //YES THIS ADVISOR WAS CHECKED
                // reok records that some advisor was ticked, even if its ID text then fails to
                // parse. In that case selAdvIDs stays empty, no query runs, and because reok is
                // true no prompt is shown either.
                reok = true;
                TextBox txt = (TextBox)row.FindControl("txt_advisorID");
                if (txt != null)
                {
                    // Only text that parses as an int is appended, so the list spliced into the
                    // SQL IN clauses holds only integer values and commas.
                    var advid = txt.Text;
                    int advisorNumber;
                    //incremental ands
                    if (int.TryParse(advid, out advisorNumber))
                        selAdvIDs += advisorNumber + ",";
                }
            }
        }

        //get rid of the extra ","
        if (selAdvIDs.Length >= 2)
        {
            //getrid of the extra , at the end
            selAdvIDs = selAdvIDs.Remove(selAdvIDs.Length - 1, 1);

            // Builds one query for all ticked advisors. It starts with five fixed columns (advisor
            // number and name, student last, first and middle name), followed by one column per
            // chosen option. These follow the fixed order of the if blocks, whatever order the
            // options were ticked in.
            string mySqlStr = "SELECT DISTINCT t.TeacherNumber AS 'Advisor #' , t.Teacher AS 'Advisor Name' , s.LastName AS 'Student Last Name' , s.FirstName AS 'Student First Name' , s.MiddleName AS 'Student Middle Name' ";
            if (printID)
                mySqlStr += ", s.StudentID AS 'Student ID' ";

            if (printGrade)
                mySqlStr += ", s.Grade ";

            if (printGender)
                mySqlStr += ", s.Gender ";

            // BirthSex comes from the StuContactRefOther row joined as scro, while Gender is read
            // from the student row itself.
            if (printSex)
                mySqlStr += ", scro.BirthSex ";

            if (printLocker)
                mySqlStr += ", s.LockerNumber AS Locker ";

            // The '%m/%d/%y' format yields a two-digit year, so 2011-04-09 becomes 04/09/11.
            if (printBirthday)
                mySqlStr += ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS 'Birth date' ";

            if (printBus)
                mySqlStr += ", s.BusNumber AS Bus ";

            if (printBusLoc1)
                mySqlStr += ", BusLoc1.RouteBusNumber  AS 'Bus # Location 1' ";

            if (printBusLoc2)
                mySqlStr += ", BusLoc2.RouteBusNumber AS 'Bus # Location 2' ";

            if (printBusLoc3)
                mySqlStr += ", BusLoc3.RouteBusNumber AS 'Bus # Alternate Location' ";

            // IFNULL keeps a missing first or last name from nulling the whole CONCAT. A student
            // with no matched contact gets a single space.
            if (printPrimContactName)
                mySqlStr += ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS 'Family Name' ";

            if (printAddr1)
                mySqlStr += ", c.Address ";

            if (printAddr2)
                mySqlStr += ", c.Address2 ";

            // There is no IFNULL here. MySQL's CONCAT returns NULL when City, State or Zip is
            // NULL, so that cell is then empty.
            if (printCSZ)
                mySqlStr += ", CONCAT(c.City,', ',c.State,'  ',c.Zip) AS 'City State Zip' ";

            if (printPhone)
                mySqlStr += ", p.number AS Phone ";

            if (printPrimContactEmail)
                mySqlStr += ", IFNULL(c.Email,'') AS 'Primary Contact Email' ";

            // The FROM clause uses an inner JOIN to StuContactRefOther, so students without a row
            // there are left out; every other table is LEFT JOINed. Contacts come only from
            // references with RecordType 1 and IsIncludeInReports 1, the phone is the family's row
            // with the lowest Rank, and each bus column reads the studentbusinfo row for
            // LocationType 0, 1 or 2. The teacher join matches Homeroom or Homeroom2 against the
            // ticked list, so a student in two ticked advisors' homerooms yields rows under each.
            if (printTag)
                mySqlStr += ", IFNULL(tt.Tag,'') AS 'Tag' ";

            //Use a JOIN for the extra data so that fields are added as columns for that record or blank instead of duplicating the entire record
            mySqlStr += @"FROM " + csTableName + " s " +
                        "JOIN " + csScroInfoTableName + " scro ON s.StuRefNum = scro.StuRefNum " +
                        "LEFT JOIN " + csScrTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                        "AND scr.RecordType = 1 AND scr.IsIncludeInReports = 1 " +
                        "LEFT JOIN " + csContactsTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                        "LEFT JOIN " + csContactsPhonesTableName + " p ON p.FamRefNum = c.FamRefNum " +
                        "AND p.`Rank` = (SELECT MIN(`Rank`) FROM " + csContactsPhonesTableName + " WHERE FamRefNum = c.FamRefNum) " +
                        "LEFT JOIN " + csTeachersTableName + " t ON (s.Homeroom = t.TeacherNumber " +
                        "OR s.Homeroom2 = t.TeacherNumber) " +
                        "AND t.TeacherNumber IN (" + selAdvIDs + ") " +
                        "LEFT JOIN " + csTagTableName + " tt ON (tt.TagNumber = s.TagNumber) " +
                        "LEFT JOIN " + csBusTableName + " BusLoc1 ON s.StuRefNum = BusLoc1.StuRefNum " +
                        "AND BusLoc1.LocationType = 0 " +
                        "LEFT JOIN " + csBusTableName + " BusLoc2 ON s.StuRefNum = BusLoc2.StuRefNum " +
                        "AND BusLoc2.LocationType = 1 " +
                        "LEFT JOIN " + csBusTableName + " BusLoc3 ON s.StuRefNum = BusLoc3.StuRefNum " +
                        "AND BusLoc3.LocationType = 2 " +
                        "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + curBldgNum + "  " +
                        "AND (s.Homeroom IN ( " + selAdvIDs + ") OR (s.Homeroom2 IN ( " + selAdvIDs + ") AND s.Homeroom2!=0)) " +
                        "ORDER BY t.TeacherNumber, REPLACE(s.LastName,'''',''), s.FirstName, s.MiddleName;";

            // Rows come back ordered by advisor number, then by last name with apostrophes
            // stripped (O'Neil sorts as ONeil), then first and middle name. DISTINCT merges rows
            // identical in every selected column, such as duplicates from joined tables whose
            // columns were not chosen.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySqlStr);

            //session vars used by exporter for when job is done
            Session["ExportFileHeaderRowCount"] = "0";

            // The table and header count join the name and delimiter stored at the top, and
            // ExportFile_To_Text is then called with no arguments.
            Session["ExportFileDataTable"] = dt;
            PrireTia.Common.ExportFile_To_Text();


        }
        else
        {
            //no advisor was selected, update the div content, so user knows whats up
            if (!reok)
            {
                // Reached only when no valid advisor number was gathered. The prompt appears only
                // if no checkbox was ticked at all.
                div1.InnerHtml += "<table><tr><td class='data'>Please select advisor(s) from the list above.</td></tr></table>";

                // Refreshes the advisors UpdatePanel so the prompt written into div1 is rendered.
                update_panel_advisors.Update();
            }
        }


    }

    


    /// <summary>
    /// Builds the on-screen, printable report, with one section per ticked advisor. Unlike the
    /// export, every column is always queried, and the options only decide which header and data
    /// cells are written.
    /// </summary>
    protected void btn_search_OnClick(object sender, EventArgs e)
    {
        //get table name from year
        string csTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string csScrTableName = "StuContactRef";
        string csContactsTableName = "Contacts";
        string csContactsPhonesTableName = "ContactsPhones";
        string csTagTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string csBusTableName = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        // New birth sex table name.
        string csScroInfoTableName = "StuContactRefOther";


        int curBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //bools to determine how many columns we print
        bool printID = false;
        bool printGrade = false;
        bool printGender = false;
        bool printSex = false;
        bool printLocker = false;
        bool printBirthday = false;
        bool printBus = false;
        bool printBusLoc1 = false;
        bool printBusLoc2 = false;
        bool printBusLoc3 = false;
        bool printPrimContactName = false;
        bool printAddr1 = false;
        bool printAddr2 = false;
        bool printCSZ = false;
        bool printPhone = false;
        bool printPrimContactEmail = false;
        bool printTag = false;

        // Same Value-to-flag mapping as in btn_export_Click, and the two switches have to stay in
        // step.
        for (int i = 0; i < cbl_options.Items.Count; i++)
        {
            if (cbl_options.Items[i].Selected)
            {
                switch (cbl_options.Items[i].Value)
                {
                    case "ID": printID = true; break;
                    case "Grade": printGrade = true; break;
                    case "Gender": printGender = true; break;
                    case "Sex": printSex = true; break;
                    case "Locker": printLocker = true; break;
                    case "Birth": printBirthday = true; break;
                    case "Bus": printBus = true; break;
                    case "BusLoc1": printBusLoc1 = true; break;
                    case "BusLoc2": printBusLoc2 = true; break;
                    case "BusLoc3": printBusLoc3 = true; break;
                    case "PrimContactName": printPrimContactName = true; break;
                    case "Addr": printAddr1 = true; break;
                    case "Addr2": printAddr2 = true; break;
                    case "CSZ": printCSZ = true; break;
                    case "Phone": printPhone = true; break;
                    case "PrimContactEmail": printPrimContactEmail = true; break;
                    case "Tag": printTag = true; break;
                    default: throw new Exception("Unknown field selected for inclusion in Advisor Lists.");
                }
            }
        }

        //Now build our report
        bool isfirst = true;
        // isfirst decides whether a section opens with a plain paragraph or with one that forces a
        // page break. reok becomes true as soon as any advisor is ticked.
        bool reok = false; //found results

        // The report is rebuilt from scratch on each search.
        div1.InnerHtml = "";

        foreach (GridViewRow row in gv_advisors.Rows)
        {
            CheckBox chk = (CheckBox)row.FindControl("cbx_advisor");
            if (chk != null && chk.Checked)
            { //YES THIS ADVISOR WAS CHECKED
                reok = true;
                TextBox txt = (TextBox)row.FindControl("txt_advisorID");
                int advisorNumber;
                // Rows whose ID text does not parse are skipped, producing no section and no
                // zero-student line.
                if (txt != null && int.TryParse(txt.Text, out advisorNumber))
                {
                    // Re-formatting the parsed int gives the only advisor text spliced into this
                    // query and passed to BuildBoysAndGirlsString.
                    var advid = advisorNumber.ToString();


                    // Selects every report column regardless of options. Name is 'Last, First', so
                    // Smith and Ann reads 'Smith, Ann'.
                    string mySqlStr = "SELECT CONCAT(s.LastName,', ',s.FirstName) AS Name ";
                    mySqlStr += ", s.StudentID , s.Grade , s.Gender , s.LockerNumber , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth , s.BusNumber , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS PrimaryContactName ";
                    mySqlStr += ", c.Address , c.Address2 , CONCAT(c.City,', ',c.State,'  ',c.Zip) AS CSZ , p.number AS Phone , IFNULL(c.Email,'') AS PrimaryContactEmail , IFNULL(tt.Tag,'') AS Tag ";
                    // The joins mirror the export query minus the teacher table, filtering on
                    // Homeroom or a nonzero Homeroom2 equal to this advisor. GROUP BY s.StuRefNum,
                    // scr.FamRefNum keeps one row per student and contact family. A student with
                    // two included families gets two rows, which the ORDER BY places together
                    // unless another student shares both names.
                    mySqlStr += ", BusLoc1.RouteBusNumber  AS BusRouteNumber1 , BusLoc2.RouteBusNumber AS BusRouteNumber2 , BusLoc3.RouteBusNumber AS BusRouteNumber3 , scro.BirthSex ";
                    //Use a JOIN for the extra data so that fields are added as columns for that record or blank instead of duplicating the entire record
                    mySqlStr += @"FROM " + csTableName + " s " +
                                "JOIN " + csScroInfoTableName + " scro ON s.StuRefNum = scro.StuRefNum " +  
                                "LEFT JOIN " + csScrTableName + " scr ON s.StuRefNum = scr.StuRefNum " +
                                "AND scr.RecordType = 1 AND scr.IsIncludeInReports = 1 " +
                                "LEFT JOIN " + csContactsTableName + " c ON scr.FamRefNum = c.FamRefNum " +
                                "LEFT JOIN " +
                                "" + csContactsPhonesTableName + " p ON p.FamRefNum = c.FamRefNum " +
                                "AND p.`Rank` = (SELECT MIN(`Rank`) FROM " + csContactsPhonesTableName + " WHERE FamRefNum = c.FamRefNum)" +
                                "LEFT JOIN " + csTagTableName + " tt ON (tt.TagNumber = s.TagNumber) " +
                                "LEFT JOIN " + csBusTableName + " BusLoc1 ON s.StuRefNum = BusLoc1.StuRefNum " +
                                "AND BusLoc1.LocationType = 0 " +
                                "LEFT JOIN " + csBusTableName + " BusLoc2 ON s.StuRefNum = BusLoc2.StuRefNum " +
                                "AND BusLoc2.LocationType = 1 " +
                                "LEFT JOIN " + csBusTableName + " BusLoc3 ON s.StuRefNum = BusLoc3.StuRefNum " +
                                "AND BusLoc3.LocationType = 2 " +
                                "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + curBldgNum + "  " +
                                "AND (s.Homeroom = " + advid + " OR (s.Homeroom2 = " + advid + " AND s.Homeroom2!=0)) " +
                                "GROUP BY s.StuRefNum, scr.FamRefNum " +
                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, scr.FamilyNumber ASC;";

                    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySqlStr);

                    // Advisors with no matching students fall to the else branch and get a
                    // one-line '0 Students' header instead of a table.
                    if (dt.Rows.Count > 0)
                    {
                        // The header's count line comes from a second query run for this advisor.
                        var tempBoysGirls = BuildBoysAndGirlsString(curBldgNum, advid);

                        if (isfirst)
                        {
                            div1.InnerHtml += "<p>";
                            isfirst = false;
                        }
                        else
                        {
                            // Every section after the first starts with a CSS page break, so each
                            // advisor prints on its own page.
                            div1.InnerHtml += "<p style='page-break-before: always'> ";
                        }

                        div1.InnerHtml += "<table border='0' width='100%' cellspacing='5' cellpadding='1'><tr>";
                        div1.InnerHtml += "<td class='label'>Advisor Lists</td>";
                        div1.InnerHtml += "</tr></table>";

                        // The advisor number and name come from the grid row's textbox and
                        // checkbox text. Like every data value below, they are HTML-encoded before
                        // being appended.
                        div1.InnerHtml += "<br><table><tr><td class='label'>" +
                            "Advisor # " + HttpUtility.HtmlEncode(txt.Text) + " - " + HttpUtility.HtmlEncode(chk.Text) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + HttpUtility.HtmlEncode(tempBoysGirls) + "</td></tr></table>";

                        div1.InnerHtml += "<br><br><table class='gridview'>";
                        div1.InnerHtml += "<tr>";
                        // This empty header sits above the running student-number column.
                        div1.InnerHtml += "<th></th>";
                        div1.InnerHtml += "<th align='left' class='label'>Name</th>";
                        if (printID)
                            div1.InnerHtml += "<th class='label'>ID</th>";

                        if (printGrade)
                            div1.InnerHtml += "<th class='label'>Grade</th>";

                        if (printGender)
                            div1.InnerHtml += "<th class='label'>Gender</th>";

                        if (printSex)
                            div1.InnerHtml += "<th class='label'>Sex</th>";

                        if (printLocker)
                            div1.InnerHtml += "<th class='label'>Locker</th>";

                        if (printBirthday)
                            div1.InnerHtml += "<th class='label'>Birth date</th>";

                        if (printBus)
                            div1.InnerHtml += "<th class='label'>Bus</th>";

                        if (printBusLoc1)
                            div1.InnerHtml += "<th class='label'>Bus # Location 1</th>";

                        if (printBusLoc2)
                            div1.InnerHtml += "<th class='label'>Bus # Location 2</th>";

                        if (printBusLoc3)
                            div1.InnerHtml += "<th class='label'>Bus # Alternate Location</th>";

                        if (printPrimContactName)
                            div1.InnerHtml += "<th class='label'>Primary Contact</th>";

                        if (printAddr1)
                            div1.InnerHtml += "<th class='label'>Address</th>";

                        if (printAddr2)
                            div1.InnerHtml += "<th class='label'>Address2</th>";

                        if (printCSZ)
                            div1.InnerHtml += "<th class='label'>City, State ZIP</th>";

                        if (printPhone)
                            div1.InnerHtml += "<th class='label'>Phone</th>";

                        if (printPrimContactEmail)
                            div1.InnerHtml += "<th class='label'>Primary Contact Email</th>";

                        if (printTag)
                            div1.InnerHtml += "<th class='label'>Tag</th>";

                        div1.InnerHtml += "</tr>";

                        // loop through the rows and build out the HTML
                        string prevStudID = "";
                        // currStuCount numbers students, not rows.
                        int currStuCount = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string curStudID = dt.Rows[i]["StudentID"].ToString();
                            // A row whose StudentID equals the previous row's is treated as
                            // another contact family of the same student, relying on the GROUP BY
                            // and sort. For example, StudentIDs 100, 100, 101 print numbers 1,
                            // blank, 2, with student cells filled only on the first and third
                            // rows.
                            bool repeatedID = (i > 0) && (curStudID == prevStudID);

                            prevStudID = curStudID;

                            div1.InnerHtml += "<tr><td align='right'>";
                            if (!repeatedID)
                            {
                                currStuCount++;
                                div1.InnerHtml += currStuCount.ToString();
                            }

                            div1.InnerHtml += "</td><td align='left'>";

                            if (!repeatedID)
                            {
                                div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["Name"]?.ToString());
                            }

                            div1.InnerHtml += "</td>";

                            if (printID)
                            {
                                div1.InnerHtml += "<td align='right'>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(curStudID);

                                div1.InnerHtml += "</td>";
                            }

                            if (printGrade)
                            {
                                div1.InnerHtml += "<td align='right'>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["Grade"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printGender)
                            {
                                div1.InnerHtml += "<td align='center'>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["Gender"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printSex)
                            {
                                div1.InnerHtml += "<td align='center'>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["BirthSex"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printLocker)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["LockerNumber"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printBirthday)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["Birth"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printBus)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["BusNumber"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printBusLoc1)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["BusRouteNumber1"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printBusLoc2)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["BusRouteNumber2"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            if (printBusLoc3)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["BusRouteNumber3"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            // The contact columns (primary contact, both address lines,
                            // city/state/zip, phone, email) are written on every row, repeats
                            // included, so each family's details get their own line.
                            if (printPrimContactName)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["PrimaryContactName"]?.ToString()) + "</td>";
                            }

                            if (printAddr1)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["Address"]?.ToString()) + "</td>";
                            }

                            if (printAddr2)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["Address2"]?.ToString()) + "</td>";
                            }

                            if (printCSZ)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["CSZ"]?.ToString()) + "</td>";
                            }

                            if (printPhone)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["Phone"]?.ToString()) + "</td>";
                            }

                            if (printPrimContactEmail)
                            {
                                div1.InnerHtml += "<td align='left'>" + HttpUtility.HtmlEncode(dt.Rows[i]["PrimaryContactEmail"]?.ToString()) + "</td>";
                            }

                            // Tag belongs to the student, so like the other student columns it is
                            // left blank on repeated rows.
                            if (printTag)
                            {
                                div1.InnerHtml += "<td>";
                                if (!repeatedID)
                                    div1.InnerHtml += HttpUtility.HtmlEncode(dt.Rows[i]["Tag"]?.ToString());

                                div1.InnerHtml += "</td>";
                            }

                            div1.InnerHtml += "</tr>";
                        }

                        div1.InnerHtml += "</table>" +
                                          "<br><br><br>";

                        // Print is enabled once any section has rows; nothing later in this method
                        // disables it again.
                        btn_print.Enabled = true;
                    }
                    else
                    {
                        // A zero-student advisor gets only this line, with no page-break paragraph
                        // and no 'Advisor Lists' title, and isfirst is left unchanged.
                        div1.InnerHtml += "<table><tr><td class='label'>" +
                                "Advisor # " + HttpUtility.HtmlEncode(txt.Text) + " - " + HttpUtility.HtmlEncode(chk.Text) + @"&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;0 Students</td></tr></table>";
                    }
                }
            }
        }

        //something wasnt selected
        if (!reok)
            div1.InnerHtml += "<table><tr><td class='data'>Please select advisor(s) from the list above.</td></tr></table>";

    }

    /// <summary>
    /// collect count of student for each gender and return in a string
    /// </summary>
    /// <param name="curBldgNum"></param>
    /// <param name="theAdvisorID"></param>
    /// <returns></returns>
    protected string BuildBoysAndGirlsString(int curBldgNum, string theAdvisorID)
    {
        //get table name from year
        string csTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // New birth sex table name.
        string csScroInfoTableName = "StuContactRefOther";

        // Returns a header line such as '13 Students (12 Girls / 1 Boy)' for one advisor. It
        // counts students per gender value with the same member, grade, building, homeroom and
        // StuContactRefOther filters as the search query. It then labels each value from the
        // genders description table.
        string mySqlStr = "";
        int totalStudents = 0;
        List<string> genderCounts = new List<string>();
        // Year, state and client number select the gender description table. Convert.ToInt16
        // returns 0 when the session entry is missing.
        short schoolSpecsYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string districtState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        int clientNum = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum;

        int advisorNumber;
        // Text that does not parse leaves advisorNumber at 0. The search handler passes a string
        // formatted from an int, so the parse succeeds there.
        int.TryParse(theAdvisorID, out advisorNumber);

        MySqlConnection bvmConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The returned table is searched below by its Value column and read from its Text and
        // Plural columns.
        DataTable zenretixGenders = BririVio.Person.GetZENRETIXGendersLongDescription(schoolSpecsYear, districtState, clientNum, bvmConn);

        mySqlStr = "SELECT COUNT(*) AS count ";
        // For 'IA' the count groups by BirthSex, elsewhere by Gender, matching the Sex or Gender
        // label Page_Load gives the option list.
        if (districtState == "IA")
        {
            mySqlStr += ", scro.BirthSex AS Gender ";
        }
        else
        {
            mySqlStr += ", s.Gender ";
        }
        // Both branches alias the grouped column as Gender, so the GROUP BY, the ORDER BY and the
        // loop below work the same either way. Groups come out in ascending Gender value order,
        // which sets the order of the labels.
        mySqlStr += "FROM " + csTableName + " s " + 
            "JOIN " + csScroInfoTableName + " scro ON s.StuRefNum = scro.StuRefNum " +  
            "WHERE s.IsMember = 1 AND s.Grade <> 98 AND s.DbBuildingNumber = " + curBldgNum + "   " +
            "AND (s.Homeroom = " + advisorNumber + " OR (s.Homeroom2 = " + advisorNumber + " AND s.Homeroom2 != 0)) " +
            "GROUP BY Gender ORDER BY Gender ";
        
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySqlStr);
        foreach (DataRow dr in dt.Rows)
        {
            // Convert.ToInt16 throws OverflowException for a group count above 32767.
            int studentCount = Convert.ToInt16(dr["count"]);
            // A NULL gender arrives as DBNull, whose ToString is an empty string.
            string gender = dr["Gender"].ToString() ?? "";
            string genderSex = "";
            string genderText = "";
            totalStudents += studentCount;
            string genderCountStr = "";

            // Single quotes in the value are doubled so it can sit inside the quoted literal of
            // the DataTable.Select filter expression.
            DataRow[] foundRows = zenretixGenders.Select("Value = '" + gender.Replace("'", "''") + "'");
            // Only a single exact match is used. No match, or several matches, both fall back to
            // Unknown and Unknowns.
            if (foundRows.Length == 1)
            {
                genderText = foundRows[0]["Text"].ToString();
                genderSex = foundRows[0]["Plural"].ToString();
            }
            else
            {
                genderText = "Unknown";
                genderSex = "Unknowns";
            }

            // The singular Text is used only for a count of exactly 1, so 1 gives '1 Boy' while 12
            // gives '12 Girls', when those are the table's Text and Plural values.
            if (studentCount != 1)
            {
                genderCountStr = studentCount.ToString() + " " + genderSex;
            }
            else 
            {
                genderCountStr = studentCount.ToString() + " " + genderText;
            }

            // The labels are collected in row order for joining below.
            genderCounts.Add(genderCountStr);
        }
        string gendersStr = string.Empty;
        // Joins the labels with ' / ' between entries and none before the first.
        for (int iItem = 0; iItem < genderCounts.Count; iItem++)
        {
            if (iItem > 0)
                gendersStr += " / ";
            gendersStr += genderCounts[iItem];
        }
        // totalStudents sums every group, unknown ones included. When the query returns no rows,
        // the result is '0 Students ()'.
        return totalStudents.ToString() + " Students (" + gendersStr + ")";
    }
}
