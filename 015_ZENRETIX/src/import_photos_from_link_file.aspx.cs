/*
 * Links student photos to student records in the current building from an uploaded comma-separated
 * file. Each line gives a student ID and an image name; the image name becomes a GetStudentPhoto
 * URL that is written to the matching student's PhotoFilePath. Each line with at least two fields
 * becomes a row of a result table, bound to gv_main, that reports the names found and whether the
 * update happened.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using MySql.Data.MySqlClient;

public partial class import_photos_from_link_file : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unlike the district check, the privilege check runs on every request, postbacks
        // included.
        if (!CurrentUserSettings.GetCurrentUserPriv((int)Priv.School_Administration))
            Response.Redirect("~/NotAuth.aspx");

        int dbBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string Table_Students = SqlTableDefinitions.GetAYearTablename("Students");

        if (!Page.IsPostBack)
        {
            // Files held temporarily by the async upload control expire after five minutes.
            radUpload.TemporaryFileExpiration = new TimeSpan(0, 0, 5, 0);

            // The district placeholders are set only on the first request; the upload handling
            // below does not check district login again.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
        }

        // Processing runs on any postback that carries a file in FileUpload1, not only from a
        // particular button handler.
        if (Page.IsPostBack && FileUpload1.HasFile)
        {
            //load contents of file
            int count = FileUpload1.PostedFile.ContentLength;
            byte[] buffer = new byte[count];
            this.FileUpload1.FileContent.Read(buffer, 0, count);
            // The whole upload is decoded as ASCII, so bytes above 127 become '?', and it is split
            // on both CR and LF with empty entries dropped, so CRLF and LF files both give one
            // entry per non-blank line.
            string fileContents = (new System.Text.ASCIIEncoding()).GetString(buffer);
            string[] lines = fileContents.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            //load column values
            string studentID, photo_file_path;
            short building = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string strBuilding = building.ToString().PadLeft(3, '0');

            //load Students table with Photo File Paths
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            System.Data.DataRow NewRow;
            System.Data.DataColumn workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "PhotoName";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Building";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "SchoolYear";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Last Name";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "First Name";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Student ID";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Photo File Path";
            dt.Columns.Add(workCol);

            workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.String");
            workCol.ColumnName = "Result";
            dt.Columns.Add(workCol);
            
            char[] delimiters = new char[] { ',' };
            for (int i = 0; i < lines.Length; i += 1)
            {
                string[] lineFromFile = lines[i].Split(delimiters);
                // Lines with fewer than two comma-separated fields are skipped without a result
                // row; fields after the second are ignored, and a quoted field containing a comma
                // is split like any other.
                if (lineFromFile.Length < 2) continue;

                studentID = lineFromFile[0].ToString().Replace("\"", "");
                photo_file_path = "~/UploadedFiles.asmx/GetStudentPhoto?image=" + lineFromFile[1].ToString().Replace("\"", "") + string.Format("&building={0:000}&SchoolYear=", dbBuildingNumber) + Session["currentSQLYear"].ToString();
                NewRow = dt.NewRow();
                NewRow["Student ID"] = studentID;
                NewRow["Photo File Path"] = photo_file_path;
                NewRow["PhotoName"] = photo_file_path;

                //query to see if there is a matching student
                if (photo_file_path != "")
                {
                    // The match is limited to the current building; when several students there
                    // share the ID, the line is reported and none of them is updated.
                    dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID,s.LastName,s.FirstName,s.PhotoFilePath FROM " + Table_Students + " s WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.StudentID='" + MySqlHelper.EscapeString(studentID) + "';");
                    if (dt2.Rows.Count > 1)
                    {
                        //more than one student with that student id
                        NewRow["Result"] = "More than one student matched criteria";
                    }
                    else if (dt2.Rows.Count == 1)
                    {
                        NewRow["Last Name"] = dt2.Rows[0]["LastName"].ToString();
                        NewRow["First Name"] = dt2.Rows[0]["FirstName"].ToString();
                        //update photo file path
                        DataAccess.RunNonQueryTransaction("UPDATE " + Table_Students + " SET PhotoFilePath='" + MySqlHelper.EscapeString(photo_file_path) + "' WHERE DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND StudentID='" + MySqlHelper.EscapeString(studentID) + "';");
                        NewRow["Result"] = "Updated Photo File Path";
                    }
                    else
                    {
                        NewRow["Result"] = "No student matched criteria";
                    }
                }
                else
                {
                    NewRow["Result"] = "No Photo File Path in import record.";
                }

                dt.Rows.Add(NewRow);
            }

            gv_main.DataSource = dt;
            gv_main.DataBind();
        }
    }    
}
