/*
 * Exports the student list used for lunch direct certification, in a format chosen by the state of
 * the current building. Page_Load turns away users who lack either of two lunch privileges and
 * shows the panel for WI or MN. The export button reads the first building's client number and
 * dispatches to the MN or WI routine; for any other state it does nothing. The MN routine builds a
 * DataTable and leaves the file name, delimiter and rows in session for Common.ExportFile_To_Text.
 * The WI routine writes a tab-delimited temporary file itself and streams it as a download.
 */
#region - Using Includes - 

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;

using MySql.Data;
using MySql.Data.MySqlClient;

using TelmeLio;
using PrireTia;

using DalmeVia;

#endregion - Using Includes - 

public partial class lunch_direct_certification_export : System.Web.UI.Page
{
#region - Properties -

#endregion - Properties -

#region - Page - 

	/// <summary>
	/// Handles the Load event of the Page control.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="EventArgs"/> instance containing the event Data.</param>
	protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Both the lunch privilege and the direct-certification privilege are needed, and
            // missing either one redirects to the not-authorized page.
            if (CurrentUserSettings.GetCurrentUserPriv((Int16)Student_Enums.Priv.Lunch) == false) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }
            if (CurrentUserSettings.GetCurrentUserPriv((Int16)Student_Enums.Priv.Lunch_Direct_Certification) == false) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

            ph_wisconsin.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "WI";
            ph_ralsavio.Visible = Lic_Specs.CurrentBuildingSpecs().lic_State == "MN";
        }
    }
    protected void btn_export_direct_certification_Click(Object sender, EventArgs e)
    {
        string scYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn_server = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Takes BuildingClientNumber from the first row of the year's building list. Only the WI
        // routine uses it, to choose the building column.
        Int32 first_building_client_num = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(scYear, conn_server).Rows[0]["BuildingClientNumber"]);

        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            DirectCertificationExport_MN(first_building_client_num);
            return;
        }

        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            DirectCertificationExport_WI(first_building_client_num);
            return;
        }
    }

    protected void DirectCertificationExport_MN(Int32 first_bldg_client_num)
    {
        Boolean bAllowView = CurrentUserSettings.GetCurrentUserPriv((Int16)Student_Enums.Priv.Lunch);

        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");

        string tbl_stu_contact_ref_other = "StuContactRefOther";
        string tbl_mmi_marss = SqlTableDefinitions.GetAYearTablename("Marss");
        string tbl_static_marss_grade_levels = "static_marssgradelevels";

        int iFirst_building_client_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string sDestrictCode = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        string sDistrictType = Lic_Specs.CurrentBuildingSpecs().lic_DistType;
        string sSchoolCode = Lic_Specs.CurrentBuildingSpecs().lic_Number;


        string sPTLoadColumnHeadings = "2";

        string sCountingSeptYear =  sPTLoadColumnHeadings + 
                                    (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall).ToString().PadLeft(3, '0') + "-" +
                                    (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');

        // The file is named districtcode_schoolcode_SchoolEnrollment.csv, and the comma delimiter
        // is stored alongside it in session.
        string sExportFileName = sDestrictCode + "_" + sSchoolCode + "_" + "SchoolEnrollment.csv";

        Session["ExportFileName"] = sExportFileName;
        Session["ExportFileDelimiter"] = ",";

        DataTable new_dt = new DataTable();



        // Inactive students are included only when the checkbox is ticked; otherwise only IsMember
        // = 1 rows are kept.
        string inactives = "";
        if (!cb_include_inactives.Checked)
        {
            inactives = " AND s.IsMember = 1 ";
        }

        string sBuildingQuery = "";

        // A district login exports all buildings, while a building login limits rows to its own
        // DbBuildingNumber.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sBuildingQuery = "";
        }
        else
        {
            sBuildingQuery = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }


        //- MN Export query -
        string sQuery =

            "SELECT s.StuRefNum," +
            "s.StudentID AS StudentID," +
            "scro.MarssAlternateID AS StateID," +
            "s.StuRefNum," + 
            "s.LastName," + 
            "s.FirstName," +
            "IFNULL(s.MiddleName, '') AS MiddleName," +
            "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS Birth," +
            "DATE_FORMAT(s.DateofBirth, '%Y-%m-%d') AS Birth_CCYYdMMdDD," +
            "s.Grade, " +
            "m.Grade, " +
            " mgl.MarssGradeDescription as MARSS_Grade," +
            "s.Gender," +
            "s.BuildingNumber " +

            " FROM "                    + tbl_students              + " s " +
            " JOIN " + tbl_stu_contact_ref_other + " scro "    + " ON s.StuRefNum = scro.StuRefNum "   +
            " LEFT JOIN " + tbl_mmi_marss    +  " m "               + " ON s.StuRefNum = m.StuRefNum "      +
            " LEFT JOIN " + tbl_static_marss_grade_levels +  " mgl "             + " ON m.Grade = mgl.MarssGradeType "    +
            " WHERE s.Grade <> 98 "     +
            " " + inactives + sBuildingQuery + " " +
           
            " GROUP BY s.StuRefNum " +
            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // The inner JOIN keeps only students that have a StuContactRefOther row, whose
        // MarssAlternateID becomes the student number. GROUP BY s.StuRefNum collapses repeated
        // rows from the joins to one row per student.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sQuery);

        new_dt.Columns.Add("StudentNumber");
        new_dt.Columns.Add("OrganizationIdentificationNumber");
        new_dt.Columns.Add("FirstName");
        new_dt.Columns.Add("LastName");
        new_dt.Columns.Add("MiddleName");
        new_dt.Columns.Add("DateOfBirth");
        new_dt.Columns.Add("Gender");
        new_dt.Columns.Add("Grade");

        for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
        {
            DataRow new_row = new_dt.NewRow();

            // The grade comes from the MARSS grade description, and the kindergarten variants KA,
            // KB, KC, KD and HK are all written as KG.
            string grade = dt.Rows[iRow]["MARSS_Grade"].ToString();
            if (
                grade == "KA" ||
                grade == "KB" ||
                grade == "KC" ||
                grade == "KD" ||
                grade == "HK" ||
                grade == "KG") { grade = "KG"; }

            new_row["Grade"] = grade;
            new_row["Gender"] = dt.Rows[iRow]["Gender"].ToString();
            // Concatenates the zero-padded district code (4 digits), district type (3) and school
            // code (3). For example, district "12", type "1" and school "42" give "0012001042".
            new_row["OrganizationIdentificationNumber"] = sDestrictCode.PadLeft(4, '0') + sDistrictType.PadLeft(3, '0') + sSchoolCode.PadLeft(3, '0');
            new_row["StudentNumber"] = dt.Rows[iRow]["StateID"].ToString();

            new_row["FirstName"] = dt.Rows[iRow]["FirstName"].ToString();
            new_row["LastName"] = dt.Rows[iRow]["LastName"].ToString();
            new_row["MiddleName"] = dt.Rows[iRow]["MiddleName"].ToString();
            // The date of birth is exported in year-month-day form.
            new_row["DateOfBirth"] = dt.Rows[iRow]["Birth_CCYYdMMdDD"].ToString();


            new_dt.Rows.Add(new_row);
        }

        // The table goes out with a header row count of "0", set in session before
        // Common.ExportFile_To_Text, which takes no arguments.
        Session["ExportFileDataTable"] = new_dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);


        Common.ExportFile_To_Text();
    }
    protected void DirectCertificationExport_WI(Int32 first_bldg_client_num)
    {
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");

        // The download name is the 4-digit district code, then "_Student_", then month_day_year
        // without zero padding, with a .txt extension.
        string dist_code = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string str_date = (DateTime.Now.Month).ToString() + "_" + (DateTime.Now.Date).Day.ToString() + "_" + (DateTime.Now.Date).Year.ToString();
        string filename = dist_code + "_Student_" + str_date + ".txt";

        // Rows are written to a temporary file first, and that file is later sent as the response
        // body and deleted.
        string file_to_export = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(file_to_export, FileMode.Create));

        string inactives = "";
        if (!cb_include_inactives.Checked)
        {
            inactives = " AND s.IsMember = 1 ";
        }

        string sBuildingQuery = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            sBuildingQuery = "";
        }
        else
        {
            sBuildingQuery = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        string BuildingNumberColumn = ", s.BuildingNumber ";

        // When the first building's client number is 2881, the literal '8131' replaces each
        // student's building number in the output.
        if (first_bldg_client_num == 2881)
        {
            BuildingNumberColumn = ", '8131' ";
        }

        string sTableField2 = "";
        // Returns the expression for the WI state ID and, through the ref argument, a table clause
        // that is appended after the students table in FROM.
        string sStateIDColumn = DalmeVia.Utilities.getStateIDColumn("WI", ref sTableField2);

        string sQuery =

            "SELECT s.LastName , s.FirstName , s.MiddleName " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", " + sStateIDColumn + " AS StateId " +
            BuildingNumberColumn + "AS 'BuildingNumber' " +
            
            " FROM " + tbl_students + " s " + sTableField2 +
            " WHERE s.Grade <> 98 " +
            inactives + sBuildingQuery +

            " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";


        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sQuery);

        // Each line holds last name, first name, middle initial, birth date, state ID and building
        // number, separated by tabs and ending in CRLF.
        for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
        {
            // write
            sw.Write(dt.Rows[iRow]["LastName"].ToString() + "\t");
            sw.Write(dt.Rows[iRow]["FirstName"].ToString() + "\t");

            // Only the first character of the middle name is kept, after foreign characters are
            // stripped and the value is trimmed. A blank middle name stays empty.
            string middle_name = GalmeNia.Common_thread_safe.StripForeignChars(dt.Rows[iRow]["MiddleName"].ToString()).Trim();
            if (middle_name != "")
            { 
                middle_name = middle_name.Substring(0, 1); 
            }

            sw.Write(middle_name + "\t");

            string birth_date = dt.Rows[iRow]["BirthDate"].ToString();

            // A missing birth date is written as 00/00/2000 so the column is never empty.
            if (birth_date == "")
            {
                birth_date = "00/00/2000";
            }
            sw.Write(birth_date + "\t");
            sw.Write(dt.Rows[iRow]["StateId"].ToString() + "\t");
            sw.Write(dt.Rows[iRow]["BuildingNumber"].ToString() + "\r\n");
        }

        // The writer must be closed before the file is sent, so that all buffered rows are on
        // disk.
        sw.Close();

        FileInfo new_file = new FileInfo(file_to_export);

        Response.Clear();
        Response.AppendHeader("content-disposition",
                              "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(new_file.FullName);
        Response.Flush();

        // The temporary file is deleted after the flush and before Response.End, which stops the
        // rest of the request.
        new_file.Delete();
        Response.End();
    }




#endregion - Events -
}
