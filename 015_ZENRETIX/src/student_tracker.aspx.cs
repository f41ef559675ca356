/*
 * Exports a tab-delimited graduation file for the current building, covering every school year
 * from 2009 up to the session's year whose data and student table exist. The export click first
 * saves the three account text boxes as preferences and then joins one SELECT per qualifying year
 * with UNION. It writes a header record, one detail record per student and a trailer holding the
 * line count to a temp file, then streams that file back as a download. Page_Load registers the
 * export button for a full postback and, for users not logged into a district, loads the saved
 * preferences.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using MySql.Data.MySqlClient;
using DalmeVia;
using TelmeLio;
using BririVio;
using static BririVio.Global_Variables;
using PrireTia;

public partial class student_tracker : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A full postback is needed because the click handler replaces the whole response with a
        // file, which a partial UpdatePanel postback cannot deliver.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            // Not in a district: show the notice panel and fall through to the privilege check and
            // preference load. In a district: show the main panel and return, skipping both.
            if (Lic_Specs.LoggedIntoDistrict() == false)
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
            CurrentUserSettings.GetCurrentUserPriv(3);

            Load_Prefs();

            update_panel_settings.Update();
        }
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Runs first, so the values typed for this export are stored before any query or file
        // work.
        Save_Prefs();

        string tableStuContactRefOther = "StuContactRefOther";

        string accountCode = txt_account_code.Text;
        string accountName = txt_account_name.Text;
        string schoolName = txt_school_name.Text;
        string actCode = Lic_Specs.GetClientBuildingACTCode();
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string fileName = Lic_Specs.CurrentBuildingSpecs().lic_DistNum + "_StudentTracker.txt";
        // GetTempFileName creates an empty, uniquely named file; FileMode.Create below truncates
        // and reuses it.
        string tempFile = Path.GetTempFileName();

        StreamWriter sw = new StreamWriter(new FileStream(tempFile, FileMode.Create));
        string sqlQuery = "";

        // Convert turns a missing session entry into 0, and with 0 the loop below runs no passes.
        int SchoolSpecsYearEndingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The bounds start inverted (lowest at the top year, highest at 2009) so the first year
        // with data moves each into place; with no qualifying year they stay at the session year
        // and 2009.
        int lowestYear = SchoolSpecsYearEndingYear;
        int highYear = 2009;

        for (int endingYear = 2009; endingYear <= SchoolSpecsYearEndingYear; endingYear++)
        {
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(endingYear)))
            {
                if (endingYear < lowestYear)
                {
                    lowestYear = endingYear;
                }

                if (endingYear > highYear)
                {
                    highYear = endingYear;
                }

                // Builds the table suffix from the loop year and the next one: endingYear 2019
                // gives 19 and 20, so 1920.
                string yearXXYY = string.Format("{0:00}{1:00}", endingYear % 100, (endingYear + 1) % 100);
                string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string StudentLunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
                
                // Same value on each pass; it is inserted into the SELECT as raw SQL for the
                // StudentIDNumber column.
                string state_iDcolumn = Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"]);

                if (SqlGenericFunctions.TableExists(studentTable))
                {
                    // Each later year is joined with UNION. Because every branch carries its own
                    // Year literal, rows from different years never merge, while identical rows
                    // within one year collapse to one.
                    if (sqlQuery.Length > 0)
                    {
                        sqlQuery += " UNION ";
                    }

                    // Column order and count must match across branches for UNION. Only members in
                    // grade 9 or above, excluding 98, with a graduation date and a diploma
                    // category other than 99 are kept. The inner joins also drop students with no
                    // StuContactRefOther or lunch row. HighSchoolName and ACTCode are fixed
                    // literals that the writer never reads.
                    sqlQuery += "SELECT 'PD3' AS PD3, 'NO SSN' AS SSN, s.FirstName AS FirstName, REPLACE(IFNULL(s.MiddleName,''),'.','') AS MiddleName, s.LastName AS LastName, ' ' AS Suffix, ' ' AS PreviousLastName, ' ' AS PreviousFirstName, Date_Format(s.DateOfBirth,'%Y%m%d') AS DateOfBirth," +
                       state_iDcolumn + " AS StudentIDNumber, (CASE WHEN s.IA_DiplomaCategory=1 THEN 'Regular Diploma' WHEN s.IA_DiplomaCategory=3 THEN 'Other' ELSE '' END) AS DiplomaType, Date_Format(scro.GraduationDate,'%Y%m%d') AS GraduationDate, 'N' AS FERPA_Block, 'High School Name' AS HighSchoolName, '123456' AS ACTCode, s.Gender AS Gender, ' ' AS Ethnicity, (CASE WHEN sl.LunchStatus='F' OR sl.LunchStatus='R' THEN 'Y' ELSE 'N' END) AS EconDisInd, ' ' AS Gr8StateMath, ' ' AS Gr8StateReading, ' ' AS HSMath, ' ' AS HSReading, (CASE WHEN s.LepPart IN (1,2,3) THEN 'Y' ELSE 'N' END) AS EnglishLearner, ' ' AS SemestersMath, ' ' AS DualEnroll, (CASE WHEN s.IsSpecialEducation=1 THEN 'Y' ELSE 'N' END) AS DisabilityCode, ' ' AS ProgramCode, 'ED' AS ED, " +
                        "scro.EthnicityHispanic, scro.EthnicityIndian, scro.EthnicityAsian, scro.EthnicityBlack, scro.EthnicityPacificIslander, scro.EthnicityWhite, '" + yearXXYY + "' AS Year " +
                        "FROM " + studentTable + " s " +
                        "JOIN " + tableStuContactRefOther + " scro ON scro.StuRefNum=s.StuRefNum " +
                        "JOIN " + StudentLunchTable + " sl ON sl.sturefnum=s.sturefnum " +
                        "WHERE s.DbBuildingNumber = " + building_number.ToString() +
                        " AND s.IsMember = 1" +
                        " AND s.Grade<>98 AND s.Grade>=9" +
                        " AND s.IA_DiplomaCategory<>99" +
                        " AND scro.GraduationDate IS NOT NULL"
                        ;
                }
            }
        }

        // Sorts the whole union by its output aliases: newest year first, then last and first
        // name.
        sqlQuery += " ORDER BY Year DESC, LastName, FirstName;";

        DataTable dataset;
        dataset = DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        // The range spans the years with data and ends at the high year plus one: years 2015
        // through 2020 give 2015-2021.
        string startAndEndingYear = lowestYear.ToString() + "-" + (highYear + 1).ToString();

        // Header record: six filled fields, then 22 empty ones, 28 tab-separated fields in all to
        // match the detail and trailer width, ending in CRLF.
        sw.Write("PH3" + "\t"); // record identifier
        sw.Write(accountCode + "\t");
        sw.Write(accountName + "\t");
        sw.Write("P" + "\t"); // file status
        sw.Write(DateTime.Now.ToString("yyyyMMdd") + "\t"); // file creation date
        sw.Write(startAndEndingYear + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\r\n");

        // Process the student row set
        for (int iRow = 0; iRow < dataset.Rows.Count; iRow++)
        {
            DataRow row = dataset.Rows[iRow];

            // Detail record of 28 fields in fixed order. Values are written without escaping, so
            // field positions depend on them holding no tabs or line breaks.
            sw.Write(row["PD3"].ToString() + "\t"); // Record Identifier
            sw.Write(row["SSN"].ToString() + "\t"); // SSN
            sw.Write(row["FirstName"].ToString() + "\t"); // Student First Name
            sw.Write(row["MiddleName"].ToString() + "\t"); // Student Middle Name
            sw.Write(row["LastName"].ToString() + "\t"); // Student Last Name
            sw.Write(row["Suffix"].ToString() + "\t"); // Student Suffix
            sw.Write(row["PreviousLastName"].ToString() + "\t"); // Student Previous Last Name
            sw.Write(row["PreviousFirstName"].ToString() + "\t"); // Student Previous First Name
            sw.Write(row["DateOfBirth"].ToString() + "\t"); // DOB
            sw.Write(row["StudentIDNumber"].ToString() + "\t"); // Student ID
            sw.Write(row["DiplomaType"].ToString() + "\t"); // DiplomaType
            sw.Write(row["GraduationDate"].ToString() + "\t"); // GraduationDate
            sw.Write(row["FERPA_Block"].ToString() + "\t"); // FERPA_Block
            // School name and ACT code come from the text box and the building specs rather than
            // from the query.
            sw.Write(schoolName + "\t"); // School Name
            sw.Write(actCode + "\t"); // ACTCode
            sw.Write(row["Gender"].ToString() + "\t"); // Gender
            // Counts ethnicity flags whose text is exactly 2. Two or more give MU; one gives the
            // code of the first match in the order Hispanic, White, Black, Asian, Pacific
            // Islander, Indian; none gives two spaces. Example: Hispanic 2 and White 2 count 2, so
            // MU; only Asian 2 gives AS.
            int numethnicities = 0;
            if (row["EthnicityHispanic"].ToString() == "2")
                numethnicities = numethnicities + 1;
            if (row["EthnicityWhite"].ToString() == "2")
                numethnicities = numethnicities + 1;
            if (row["EthnicityBlack"].ToString() == "2")
                numethnicities = numethnicities + 1;
            if (row["EthnicityAsian"].ToString() == "2")
                numethnicities = numethnicities + 1;
            if (row["EthnicityPacificIslander"].ToString() == "2")
                numethnicities = numethnicities + 1;
            if (row["EthnicityIndian"].ToString() == "2")
                numethnicities = numethnicities + 1;

            if (numethnicities > 1)
                sw.Write("MU\t"); // Ethnicity
            else if (row["EthnicityHispanic"].ToString() == "2")
                sw.Write("HI\t"); // Ethnicity
            else if (row["EthnicityWhite"].ToString() == "2")
                sw.Write("WH\t"); // Ethnicity
            else if (row["EthnicityBlack"].ToString() == "2")
                sw.Write("BL\t"); // Ethnicity
            else if (row["EthnicityAsian"].ToString() == "2")
                sw.Write("AS\t"); // Ethnicity
            else if (row["EthnicityPacificIslander"].ToString() == "2")
                sw.Write("PI\t"); // Ethnicity
            else if (row["EthnicityIndian"].ToString() == "2")
                sw.Write("AM\t"); // Ethnicity
            else
                sw.Write("  " + "\t"); // Ethnicity

            sw.Write(row["EconDisInd"].ToString() + "\t"); // EconDisInd
            sw.Write(row["Gr8StateMath"].ToString() + "\t"); // Gr8StateMath
            sw.Write(row["Gr8StateReading"].ToString() + "\t"); // Gr8StateReading
            sw.Write(row["HSMath"].ToString() + "\t"); // HSMath
            sw.Write(row["HSReading"].ToString() + "\t"); // HSReading
            sw.Write(row["EnglishLearner"].ToString() + "\t"); // EnglishLearner
            sw.Write(row["SemestersMath"].ToString() + "\t"); // SemestersMath
            sw.Write(row["DualEnroll"].ToString() + "\t"); // DualEnroll
            sw.Write(row["DisabilityCode"].ToString() + "\t"); // DisabilityCode
            sw.Write(row["ProgramCode"].ToString() + "\t"); // ProgramCode
            sw.Write(row["ED"].ToString() + "\r\n"); // ED
        }

        // -------------------------
        // END
        // -------------------------
        sw.Write("PT3" + "\t"); // Record Identifier 
        // The line count includes header and trailer: 40 students give 1 + 40 + 1 = 42.
        sw.Write((1 + dataset.Rows.Count + 1).ToString() + "\t"); // Number of lines
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\t");
        sw.Write("" + "\r\n");

        // -------------------------
        // Clean Up and Send File
        // -------------------------
        sw.Close();

        FileInfo file = new FileInfo(tempFile);

        // Clear drops any page output already buffered, so the download holds only the file.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        // Flush sends the content before the temp file is deleted. Response.End then stops the
        // request, raising ThreadAbortException in classic ASP.NET, so no page markup follows.
        Response.Flush();
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Defaults apply when nothing has been saved yet: a fixed account code, the first building's
    /// name for the account and the current building's name for the school.
    /// </summary>
    protected void Load_Prefs()
    {
        txt_account_code.Text = Common.LoadPreference("ExportStudentTracker_AccountCode", "123456789");
        txt_account_name.Text = Common.LoadPreference("ExportStudentTracker_AccountName", Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name);
        txt_school_name.Text = Common.LoadPreference("ExportStudentTracker_SchoolName", Lic_Specs.CurrentBuildingSpecs().lic_Name);
    }

    /// <summary>
    /// Keys must match those in Load_Prefs, or saved values are never read back.
    /// </summary>
    protected void Save_Prefs()
    {
        Common.SavePreference("ExportStudentTracker_AccountCode", txt_account_code.Text);
        Common.SavePreference("ExportStudentTracker_AccountName", txt_account_name.Text);
        Common.SavePreference("ExportStudentTracker_SchoolName", txt_school_name.Text);
    }
}
