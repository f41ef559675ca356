/*
 * Builds the column layout and note markers for an assignment scores page's grids, and runs the
 * red-cross popup that shows a student's shared medical emergency plans and health forms.
 * BindColumns, BindColumnsStudent and BindColumnsGrade each rebuild one grid's template columns
 * from a DataTable, choosing columns by their 1-based position. SetNoteIndicators then walks
 * gv_main's rows and must run while gv_main.DataSource still holds that DataTable. The popup
 * handlers re-query both file lists for the student kept in hdn_stuRefNum, fill the two grids and
 * the narrative box through GetFileInfoText, and show the modal. The file-name handlers write a
 * stored file, or a PDF made from plan text, straight into the response.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using Google.Apis.Classroom.v1.Data;

using System.IO;

using TelmeLio;
using ZENRETIXEncryption;

// PDFs
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using System.Resources;
using LanroVan;

     
public partial class Scores_assignment_scores : System.Web.UI.Page
{

    /// <summary>
    /// Shows a note marker beside each score cell that has a note. DataSource is not kept across
    /// postbacks, so this works only in the same request that set gv_main.DataSource to a
    /// DataTable.
    /// </summary>
    protected void SetNoteIndicators()
    {
        DataTable dtMain = (DataTable)(gv_main.DataSource);

        for (int j = 0; j < gv_main.Rows.Count; j++)
        {
            // Grid column i is matched to DataTable column i, which holds only while BindColumns
            // has made one grid column per table column, in the same order.
            for (int i = 0; i < gv_main.Columns.Count; i++)
            {
                string columnName = dtMain.Columns[i].ColumnName.ToString();
                if (columnName.Contains("score_"))
                {
                    string textBox_ID = $"txt_{columnName}";
                    string lbl_ID = $"lbl_asterisk_{columnName}";
                    // Every "score" in the name is replaced, so a column "score_12" gives the
                    // controls txt_score_12, lbl_asterisk_score_12 and hdn_note_12.
                    string noteName = columnName.Replace("score", "note");
                    string hdnNote_ID = $"hdn_{noteName}";

                    TextBox tb = (TextBox)gv_main.Rows[j].FindControl(textBox_ID);
                    Label lblAsterisk = (Label)gv_main.Rows[j].FindControl(lbl_ID);
                    HiddenField hdnNote = (HiddenField)gv_main.Rows[j].FindControl(hdnNote_ID);

                    // A row without the hidden note field or the text box is skipped.
                    if (hdnNote != null && tb != null)
                    {
                        string noteResult = hdnNote.Value;
                        // With an empty note the marker is left as the template rendered it.
                        // Otherwise the tooltip carries the note, the box is narrowed to 2
                        // characters, and the style gets a blank display value, which does not
                        // hide the label.
                        if (noteResult != "")
                        {
                            lblAsterisk.ToolTip = noteResult;
                            tb.Columns = 2;

                            lblAsterisk.Attributes.Add("style", "display: ");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears gv_main first, so binding again does not stack columns. Then it adds one
    /// TemplateField per DataTable column, with header, item and footer templates, each given the
    /// column name and its 1-based position.
    /// </summary>
    protected void BindColumns(DataTable dt_main)
    {
        int i = 0;

        gv_main.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {
            i += 1;

            TemplateField tf = new TemplateField();
            string dtColumnName = dc.ColumnName;

            tf.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dtColumnName, i);
            tf.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dtColumnName, i);
            tf.FooterTemplate = new GridViewTemplate(DataControlRowType.Footer, dtColumnName, i);
            gv_main.Columns.Add(tf);
        }
    }

    /// <summary>
    /// Like BindColumns, but keeps only positions 1 to 3 and adds no footer template, so
    /// gv_main_student shows just the first three table columns.
    /// </summary>
    protected void BindColumnsStudent(DataTable dt_main)
    {
        int i = 0;

        gv_main_student.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {
            i += 1;

            // Only show the first 3 columns (Index #, StuRefNum, Scores)
            if (i == 1 || i == 2 || i == 3)
            {
                TemplateField tf = new TemplateField();
                string dtColumnName = dc.ColumnName;

                tf.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dtColumnName, i);
                tf.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dtColumnName, i);
                gv_main_student.Columns.Add(tf);
            }
            
        }
    }

    /// <summary>
    /// Assumes three leading columns followed by one column per assignment. Only position 2 and
    /// three positions after the assignment block are shown.
    /// </summary>
    protected void BindColumnsGrade(DataTable dt_main, int assignment_count)
    {
        int i = 0;

        gv_main_grade.Columns.Clear();

        foreach (DataColumn dc in dt_main.Columns)
        {
            i += 1;

            // With assignment_count = 5 these are 9, 11 and 13, so the columns at positions 2, 9,
            // 11 and 13 are shown. The values never change inside the loop.
            int grade_name_index = 3 + assignment_count + 1;
            int grade_score_index = 3 + assignment_count + 3;
            int grade_letter_index = 3 + assignment_count + 4;

            // Show Student Name (2), Grade name (i), Grade Final score (i + 2) columns, Letter grade (i + 3)
            if (i == 2 || i == grade_name_index || i == grade_score_index || i == grade_letter_index)
            {
                TemplateField tf = new TemplateField();
                string dtColumnName = dc.ColumnName;

                tf.HeaderTemplate = new GridViewTemplate(DataControlRowType.Header, dtColumnName, i);
                tf.ItemTemplate = new GridViewTemplate(DataControlRowType.DataRow, dtColumnName, i);
                gv_main_grade.Columns.Add(tf);
            }
        }
    }

    private static DataTable RunQueryWithStuRefNum(string sql, string stuRefNum)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddWithValue("@StuRefNum", (object)stuRefNum ?? DBNull.Value);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    protected DataTable GetMedicalEmergencyPlans(string pStuRefNum)
    {
        MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
        // Throws if the session has no currentSQLYear entry.
        String currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        var plans = FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, myConn, currentSQLYear);
        DataView dv = plans.DefaultView;
        int maxUploadId = 0;
        // Finds the highest FileUploadID among rows with no attached file, so only the newest
        // text-only plan survives the filter below. It stays 0 when there is none.
        foreach (DataRowView dr in dv)
        {
            if (dr["HasFileAttached"].ToString() == "False")
            {
                int currentUploadId = Convert.ToInt32(dr["FileUploadID"]);
                if (currentUploadId > maxUploadId)
                {
                    maxUploadId = currentUploadId;
                }
            }
        }

        // the file is IsShareWithTeacher if the text in the DB is empty, and if it has been saved as a file with FileUploadId
        // once uploaded FileUploadId is hard reset to 0.
        // Have the check not hide something that has a FileUploadID
        dv.RowFilter = $"IsDeleted = 0 AND IsActive = 1 AND IsShareWithTeacher = 1 AND (HasFileAttached = 'True' OR FileUploadID = '{maxUploadId}')";
        // Example: text-only rows 4 and 7 and a file row 5 keep rows 7 and 5, in that order.
        // ToTable copies only the filtered, sorted rows into a new table.
        dv.Sort = "FileUploadID DESC";
        return dv.ToTable();
    }

    /// <summary>
    /// Unlike the plan lookup, keeps every undeleted, active, shared health form, whether or not it
    /// has a file, newest FileUploadID first.
    /// </summary>
    protected DataTable GetHealthForms(string pStuRefNum)
    {
        MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString());
        String currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        var plans = FileAttachment.LoadHealthForms(pStuRefNum, myConn, currentSQLYear);
        DataView dv = plans.DefaultView;
        // the file is IsShareWithTeacher if the text in the DB is empty, and if it has been saved as a file with FileUploadId
        // once uploaded FileUploadId is hard reset to 0.
        dv.RowFilter = "IsDeleted = 0 AND IsActive = 1 AND IsShareWithTeacher = 1";
        dv.Sort = "FileUploadID DESC";
        return dv.ToTable();

    }

    // FILE LOADING AND POPULATION FOR RED CROSS MODAL POPUPS

    protected void img_redcross_OnClick(object sender, EventArgs e)
    {

        // Show RED CROSS information modal

        LinkButton lb_redcross = (LinkButton)sender;

        // hdn_stuRefNum keeps the student for the later clicks inside the modal, which re-query
        // from it.
        string stuRefNum = lb_redcross.CommandArgument.ToString();
        hdn_stuRefNum.Value = stuRefNum;

        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dtInfo = RunQueryWithStuRefNum("SELECT " +
            " s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +

            $" FROM {studentTablename} s WHERE s.StuRefNum = @StuRefNum;", stuRefNum);

        // If no student row is found, the name label keeps whatever text it had.
        if (dtInfo.Rows.Count > 0)
        {
            // populate student name label and StuRefNum hidden field
            lbl_student_name_redcross.Text = dtInfo.Rows[0]["StudentName"].ToString();
            hdn_stuRefNum.Value = dtInfo.Rows[0]["StuRefNum"].ToString();
        }

        // Default narrative. The plan block runs after the health form block, so when both exist
        // the header and narrative show the newest plan.
        rad_txt_narrative.Content = "<p>This student does not have medical emergency/health files or they are not viewable via Online Teacher.</p>";

        var dtMedicalEmergencyPlan = GetMedicalEmergencyPlans(stuRefNum);
        var dtHealthForm = GetHealthForms(stuRefNum);

        if (dtHealthForm.Rows.Count > 0)
        {
            rad_txt_narrative.Content = GetFileInfoText(dtHealthForm.Rows[0]["FileDescription"].ToString(), dtHealthForm.Rows[0]["FormTypeText"].ToString());
            lbl_health_form.Visible = true;
            lbl_med_emerg_plan.Text = "Health Form";
            gv_health_form.DataSource = dtHealthForm;
        }
        if (dtMedicalEmergencyPlan.Rows.Count > 0)
        {
            // The "Full Text" link text is what lb_medical_file_name_OnClick tests to decide
            // whether to render the plan text as a PDF rather than fetch a stored file.
            foreach (DataRow row in dtMedicalEmergencyPlan.Rows)
            {
                // rows with no filename, but is shared are "Full Text" editor content
                if (string.IsNullOrEmpty(row["FileName"].ToString()))
                {
                    row["FileName"] = "Full Text";
                }
            }
            rad_txt_narrative.Content = GetFileInfoText(dtMedicalEmergencyPlan.Rows[0]["FileDescription"].ToString());
            lbl_medical_file.Visible = true;
            lbl_med_emerg_plan.Text = "Medical Emergency Plan";
            gv_med_emergency_file.DataSource = dtMedicalEmergencyPlan;
        }
        // Both grids are bound even when this request gave a grid no data source.
        gv_med_emergency_file.DataBind();
        gv_health_form.DataBind();

        // The modal and its header sit in update panels, so both are refreshed for the partial
        // postback to show the changes.
        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Rebuilds the modal for a chosen plan. The CommandArgument is compared with FileUploadID, not
    /// with a grid row index. int.Parse throws on non-numeric text.
    /// </summary>
    protected void lb_medical_file_select_Click(object sender, EventArgs e)

    {
        string stuRefNum = hdn_stuRefNum.Value;
        int rowIndex = int.Parse((sender as LinkButton).CommandArgument);

        var dtMedicalEmergencyPlan = GetMedicalEmergencyPlans(stuRefNum);
        var dtHealthForm = GetHealthForms(stuRefNum);

        // Filled first, so the plan block below overwrites the narrative whenever plans exist.
        if (dtHealthForm.Rows.Count > 0)
        {
            if (dtHealthForm.Rows.Count > 0)
            {
                rad_txt_narrative.Content = GetFileInfoText(dtHealthForm.Rows[0]["FileDescription"].ToString(), dtHealthForm.Rows[0]["FormTypeText"].ToString());
            }
            gv_health_form.DataSource = dtHealthForm;
        }
        if (dtMedicalEmergencyPlan.Rows.Count > 0)
        {
            // populate header, textbox, grid view
            lbl_med_emerg_plan.Text = "Medical Emergency Plan";
            foreach (DataRow row in dtMedicalEmergencyPlan.Rows)
            {
                // rows with no filename, but is shared are "Full Text" editor content
                if (string.IsNullOrEmpty(row["FileName"].ToString()))
                {
                    row["FileName"] = "Full Text";
                }
            }
            rad_txt_narrative.Content = GetFileInfoText(dtMedicalEmergencyPlan.Rows[0]["FileDescription"].ToString());

            gv_med_emergency_file.DataSource = dtMedicalEmergencyPlan;

        }
        gv_med_emergency_file.DataBind();
        gv_health_form.DataBind();

        // if there is a text bucket (some emergency plans don't have one...)
        DataRow[] getrowtoText = dtMedicalEmergencyPlan.Select($"FileUploadID = {rowIndex}");
        if (getrowtoText.Length != 0)
        {
            // add these into the box.
            rad_txt_narrative.Content = GetFileInfoText(getrowtoText[0]["FileDescription"].ToString());
        }

        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Mirrors lb_medical_file_select_Click, but the health form block runs second, so the header
    /// and default narrative favour the health form.
    /// </summary>
    protected void lb_health_form_select_Click(object sender, EventArgs e)
    {
        string stuRefNum = hdn_stuRefNum.Value;
        int rowIndex = int.Parse((sender as LinkButton).CommandArgument);

        var dtMedicalEmergencyPlan = GetMedicalEmergencyPlans(stuRefNum);
        var dtHealthForm = GetHealthForms(stuRefNum);

        if (dtMedicalEmergencyPlan.Rows.Count > 0)
        {
            foreach (DataRow row in dtMedicalEmergencyPlan.Rows)
            {
                // rows with no filename, but is shared are "Full Text" editor content
                if (string.IsNullOrEmpty(row["FileName"].ToString()))
                {
                    row["FileName"] = "Full Text";
                }
            }
            rad_txt_narrative.Content = GetFileInfoText(dtMedicalEmergencyPlan.Rows[0]["FileDescription"].ToString());
            gv_med_emergency_file.DataSource = dtMedicalEmergencyPlan;
        }

        if (dtHealthForm.Rows.Count > 0)
        {
            lbl_med_emerg_plan.Text = "Health Form";
            if (dtHealthForm.Rows.Count > 0)
            {
                rad_txt_narrative.Content = GetFileInfoText(dtHealthForm.Rows[0]["FileDescription"].ToString(), dtHealthForm.Rows[0]["FormTypeText"].ToString());
            }
            gv_health_form.DataSource = dtHealthForm;
        }
        gv_med_emergency_file.DataBind();
        gv_health_form.DataBind();

        // if there is a text bucket (some emergency forms don't have one...)
        DataRow[] getrowtoText = dtHealthForm.Select($"FileUploadID = {rowIndex}");
        if (getrowtoText.Length != 0)
        {
            // add these into the box.
            rad_txt_narrative.Content = GetFileInfoText(getrowtoText[0]["FileDescription"].ToString(), getrowtoText[0]["FormTypeText"].ToString());
        }

        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }
    /// <summary>
    /// Has two modes. With formType null it returns fileDesc unchanged, or a placeholder and the
    /// download hint when fileDesc is empty. Any non-null formType, even "", gives the labelled
    /// layout. Example: formType "Not Selected" and fileDesc "" give the form-type placeholder, the
    /// description placeholder and the hint, separated by breaks.
    /// </summary>
    protected string GetFileInfoText(string fileDesc, string formType = null)
    {
        string info = "<i>(file description not available)</i>";
        string info2 = "<i>(form type not available)</i>";
        string info3 = "<b>Click the filename below to download the file.</b>";
        if (formType == null)
        {
            if (!string.IsNullOrEmpty(fileDesc))
            {
                return fileDesc;
            }
            return "<br>" + info + "<br><br><br>" + info3;
        }

        // "Not Selected" is treated the same as a missing form type.
        formType = !string.IsNullOrEmpty(formType) && formType != "Not Selected" ? $"<b>Form Type</b>: {formType}" : info2;
        fileDesc = !string.IsNullOrEmpty(fileDesc) ? $"<b>File Description</b>: {fileDesc}" : info;
        return "<br>" + formType + "<br><br>" + fileDesc + "<br><br><br>" + info3;

    }

    /// <summary>
    /// Downloads a plan file. The CommandArgument is the plan's FileUploadID, and the link text
    /// tells text-only plans apart.
    /// </summary>
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        LinkButton lbutton = (sender as LinkButton);

        int rowIndex = int.Parse((sender as LinkButton).CommandArgument);
        string filetext = lbutton.Text;
        string StuRefNum = hdn_stuRefNum.Value;

        // if it's full text editor content, render the text as a PDF
        if (filetext == "Full Text")
        {
            var dtMedicalEmergencyPlan = GetMedicalEmergencyPlans(StuRefNum);
            // Re-queries instead of trusting the grid, so the plan must still pass the share and
            // active filter.
            DataRow[] getrowtoText = dtMedicalEmergencyPlan.Select($"FileUploadID = {rowIndex}");
            if (getrowtoText.Length != 0)
            {
                Response.Clear();
                Response.Buffer = true;
                Response.AppendHeader("Content-Disposition", "attachment; filename=MedicalEmergencyPlan.pdf");
                Response.ContentType = "application/pdf";

                // The description is wrapped in a paragraph and parsed as XHTML by XMLWorker
                // straight into the response stream, with a letter page size.
                Document document = new Document(PageSize.LETTER);
                PdfWriter writer = PdfWriter.GetInstance(document, Response.OutputStream);
                document.Open();
                TextReader reader = new StringReader($"<p>{getrowtoText[0]["FileDescription"].ToString()}</p>");
                XMLWorkerHelper.GetInstance().ParseXHtml(writer, document, reader);
                document.Close();

                Response.Flush();
                // Response.End ends the request, so nothing after it runs for that request.
                Response.End();
            }
            else
            {
                // Registered for a partial postback; the alert runs in the browser after the
                // update.
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No data found to download.'); </script>", false);
            }
            
            return;
        }
        else
        {
            // Stored files point back to their source row through TableName, the year-specific
            // plan table, and RefTableKey, the plan's ID.
            string tablename = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
            string fileTablename = "uploadedfiles";
            DataTable dtInfo = RunQueryWithStuRefNum("SELECT " +
            $"FileName, FileContent, FileType FROM {fileTablename} WHERE StuRefNum = @StuRefNum AND TableName = '{tablename}' AND RefTableKey = {rowIndex} AND isDeleted = 0 ;", StuRefNum);
            if (dtInfo.Rows.Count != 0)
            {
                string filename = dtInfo.Rows[0]["FileName"].ToString();
                string filetype = dtInfo.Rows[0]["FileType"].ToString();
                // The cast assumes FileContent comes back as a byte array.
                Byte[] content = (Byte[])dtInfo.Rows[0]["FileContent"];

                Response.Clear();
                Response.Buffer = true;
                // The filename is quoted so that names with spaces survive in the header.
                Response.AppendHeader("Content-Disposition", $"attachment; filename=\"{filename}\"");
                Response.ContentType = filetype;
                Response.BinaryWrite(content);
                Response.Flush();
                Response.End();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Same download path as stored plan files, but against the year-specific health form table,
    /// with the CommandArgument used as RefTableKey.
    /// </summary>
    protected void lb_health_form_name_OnClick(object sender, EventArgs e)
    {
        int rowIndex = int.Parse((sender as LinkButton).CommandArgument);
        string tablename = SqlTableDefinitions.GetAYearTablename("student_health_forms");
        string fileTablename = "uploadedfiles";
        string StuRefNum = hdn_stuRefNum.Value;

        DataTable dtInfo = RunQueryWithStuRefNum("SELECT " +
            $"FileName, FileContent, FileType FROM {fileTablename} WHERE StuRefNum = @StuRefNum AND TableName = '{tablename}' AND RefTableKey = {rowIndex} AND isDeleted = 0 ;", StuRefNum);
        if (dtInfo.Rows.Count != 0)
        {
            string filename = dtInfo.Rows[0]["FileName"].ToString();
            string filetype = dtInfo.Rows[0]["FileType"].ToString();
            Byte[] content = (Byte[])dtInfo.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", $"attachment; filename=\"{filename}\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(content);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }

    }

    /// <summary>
    /// Files for "StuContactRefOther" use a fixed table name with no year, and are matched on
    /// FileUploadID itself rather than on RefTableKey.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int rowIndex = int.Parse((sender as LinkButton).CommandArgument);
        string tablename = "StuContactRefOther";
        string fileTablename = "uploadedfiles";
        string StuRefNum = hdn_stuRefNum.Value;

        DataTable dtInfo = RunQueryWithStuRefNum("SELECT " +
            $"FileName, FileContent, FileType FROM {fileTablename} WHERE StuRefNum = @StuRefNum AND TableName = '{tablename}' AND FileUploadID = {rowIndex} AND isDeleted = 0;", StuRefNum);
        if (dtInfo.Rows.Count != 0)
        {
            string filename = dtInfo.Rows[0]["FileName"].ToString();
            string filetype = dtInfo.Rows[0]["FileType"].ToString();
            Byte[] content = (Byte[])dtInfo.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", $"attachment; filename=\"{filename}\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(content);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
        
    }


    // click on image to show user info
    protected void img_info_OnClick(object sender, System.EventArgs e)
    {
        // The link's CommandArgument is passed on to ShowStudentInfo unchanged.
        LinkButton img_info = (LinkButton)sender;
        ShowStudentInfo(img_info.CommandArgument);
    }

}
