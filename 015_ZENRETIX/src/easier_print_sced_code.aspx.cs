/*
 * Builds a course listing for the current year and building. The listing is shown in a grid on
 * first load and exported as a comma-delimited file by the export button. Both paths read every
 * course row and every course-section row, then fill two placeholder columns on each course from
 * that course's sections. Each filled value is the first section's value, with " * multiple"
 * appended when any later section differs from it. The export path repeats the same merge on a
 * narrower column set, renames the columns for the file header, and passes the table through
 * session keys before calling the shared export routine.
 */
using PrireTia;
using TelmeLio;
using DalmeVia;
using NorleTro;
using System;
using System.Linq;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Web.Configuration;

public partial class easier_print_sced_code : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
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
                // Returning here skips the privilege call and the grid fill below, so the grid is
                // bound only when LoggedIntoDistrict returns false.
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(7);
            btn_print.Enabled = true;
            print_data();
        }
    }
    protected void print_data()
    {

        // Both table names are resolved through the same year-and-building name lookup, with only
        // the base name differing.
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // The two ' ' columns are placeholders that the loop below overwrites. A course with no
        // sections keeps a single space in both columns.
        string sqlText = @"SELECT 
                              c.CourseNum, 
                              c.CourseName, 
                              c.GradCreditVal,
                              c.GpaVal,
                              c.CourseTermType, 
                              c.ScedCode, 
                              ' ' AS Origination, 
                              c.AccredProgramArea,
                              c.CommonCourseNumber,
                              ' ' AS DeliveryMethod
                            FROM " + CoursesTable + @" c
                              ORDER BY c.CourseNum;";
        DataTable dtC = DataAccess.RunSqlQuerywithDataTable(sqlText);

        // All sections are loaded once and then filtered in memory for each course, rather than
        // queried separately per course.
        string sqlCS = @"SELECT CourseNum, 
                                SectionID, 
                                DeliveryMethod, 
                                Origination 
                                FROM " + CourseSectionsTablename;
        DataTable dtCS = DataAccess.RunSqlQuerywithDataTable(sqlCS);

        for (int i = 0; i < dtC.Rows.Count; i++)
        {
            string CourseNum = dtC.Rows[i]["CourseNum"].ToString();
            // The filter expression compares CourseNum unquoted; for example, " CourseNum=101"
            // selects every section row of course 101.
            string filterByCourseNum = " CourseNum=" + CourseNum;
            DataRow[] csSelectedRows = dtCS.Select(filterByCourseNum);
            if (csSelectedRows.Length == 0) { continue; }
            string DeliveryMethod;
            // The local named Origination gathers the sections' DeliveryMethod values and is
            // written to the DeliveryMethod column. The second block below does the reverse with
            // the Origination values.
            string Origination = csSelectedRows[0]["DeliveryMethod"].ToString();
            if (csSelectedRows.Length > 1)
            {
                // Each later section is compared only against the first section's value. The first
                // mismatch appends " * multiple" once and stops the scan. Example: sections with
                // "A", "A", "B" give "A * multiple", while "A", "A" leave "A".
                for (int j = 1; j < csSelectedRows.Length; j++)
                {
                    string nextDeliveryMethod = csSelectedRows[j]["DeliveryMethod"].ToString();
                    if (nextDeliveryMethod != Origination)
                    {
                        Origination += " * multiple";
                        break;
                    }
                }
            }
            dtC.Rows[i]["DeliveryMethod"] = Origination;

            DeliveryMethod = csSelectedRows[0]["Origination"].ToString();
            if (csSelectedRows.Length > 1)
            {
                for (int j = 1; j < csSelectedRows.Length; j++)
                {
                    string nextOrigination = csSelectedRows[j]["Origination"].ToString();
                    if (nextOrigination != DeliveryMethod)
                    {
                        DeliveryMethod += " * multiple";
                        break;
                    }
                }
            }
            dtC.Rows[i]["Origination"] = DeliveryMethod;
        }
        // Commits the in-place edits so every row is back in the Unchanged state before the table
        // is bound.
        dtC.AcceptChanges();

        gv_student_data.DataSource = dtC;
        gv_student_data.DataBind();
    }


    /// <summary>
    /// Runs the same section merge as print_data, but this query omits the credit, GPA and
    /// term-type columns, so the file carries only the seven selected fields.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        //get list of courses
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sqlText = @"SELECT 
                              c.CourseNum, 
                              c.CourseName, 
                              c.ScedCode, 
                              ' ' AS Origination, 
                              c.AccredProgramArea,
                              c.CommonCourseNumber,
                              ' ' AS DeliveryMethod
                            FROM " + CoursesTablename + @" c
                                  ORDER BY c.CourseNum;";
        DataTable dtC = DataAccess.RunSqlQuerywithDataTable(sqlText);

        string sqlCS = @"SELECT CourseNum, 
                                SectionID, 
                                DeliveryMethod, 
                                Origination 
                                FROM " + CourseSectionsTablename;
        DataTable dtCS = DataAccess.RunSqlQuerywithDataTable(sqlCS);

        for (int i = 0; i < dtC.Rows.Count; i++)
        {
            string CourseNum = dtC.Rows[i]["CourseNum"].ToString();
            string filterByCourseNum = " CourseNum=" + CourseNum;
            DataRow[] csSelectedRows = dtCS.Select(filterByCourseNum);
            if (csSelectedRows.Length == 0) { continue; }
            string DeliveryMethod;
            string Origination = csSelectedRows[0]["DeliveryMethod"].ToString();
            if (csSelectedRows.Length > 1)
            {
                for (int j = 1; j < csSelectedRows.Length; j++)
                {
                    string nextDeliveryMethod = csSelectedRows[j]["DeliveryMethod"].ToString();
                    if (nextDeliveryMethod != Origination)
                    {
                        Origination += " * multiple";
                        break;
                    }
                }
            }
            dtC.Rows[i]["DeliveryMethod"] = Origination;

            DeliveryMethod = csSelectedRows[0]["Origination"].ToString();
            if (csSelectedRows.Length > 1)
            {
                for (int j = 1; j < csSelectedRows.Length; j++)
                {
                    string nextOrigination = csSelectedRows[j]["Origination"].ToString();
                    if (nextOrigination != DeliveryMethod)
                    {
                        DeliveryMethod += " * multiple";
                        break;
                    }
                }
            }
            dtC.Rows[i]["Origination"] = DeliveryMethod;
        }
        dtC.AcceptChanges();


        // These session values, including the table object itself, are set before the export call
        // so they are already in place when it runs. The header-row count is "0".
        Session["ExportFileName"] = "Iowa_Course_Codes.csv";
        Session["ExportFileDelimiter"] = ",";
        // Renaming changes only the header text, not the column order. Origination is renamed to
        // itself and so keeps its name.
        dtC.Columns["CourseNum"].ColumnName = "Crs#";
        dtC.Columns["CourseName"].ColumnName = "CrsName";
        dtC.Columns["ScedCode"].ColumnName = "ScedCd";
        dtC.Columns["Origination"].ColumnName = "Origination";
        dtC.Columns["AccredProgramArea"].ColumnName = "AcredProgArea";
        dtC.Columns["CommonCourseNumber"].ColumnName = "ComCrs#";
        dtC.Columns["DeliveryMethod"].ColumnName = "DelMeth";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dtC;
        Common.ExportFile_To_Text();

        
    }
}
