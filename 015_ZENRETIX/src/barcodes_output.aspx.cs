/*
 * Builds a downloadable PDF sheet of student barcode labels from the choices on a web form. It
 * reads the form controls and saves three of them as preferences. It then builds one MySQL query
 * whose filter and sort order depend on the chosen selection mode, and decrypts the values first
 * when passwords are the chosen field. It lays the labels out in a 3-column by 10-row grid on
 * letter pages, writing to a temp file. That file is then streamed to the browser, or an alert is
 * shown and the file deleted when no student matched.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

public class barcodes_output
{
    /// <summary>
    /// Every input comes from FindControl by control ID, so cph must contain all the controls named
    /// here. On success the method writes the response and ends the request.
    /// </summary>
    public static void Do_barcodes_output(ContentPlaceHolder cph)
    {
        int priv_id = CurrentUserSettings.GetCurrentUserPriv(9); // Page Admin5_Barcodes.aspx

        //Save session storage
		PrireTia.Common.SavePreference("Barcodes_BarcodeID", ((DropDownList)cph.FindControl("ddl_barcode_id_field")).SelectedValue);
        // These preferences are saved before the query runs, so they are kept even when no student
        // matches.
        PrireTia.Common.SavePreference("Barcodes_PrintSchoolName", ((CheckBox)cph.FindControl("cb_print_school_name")).Checked);
        PrireTia.Common.SavePreference("Barcodes_PrintBarcodeID", ((CheckBox)cph.FindControl("cb_print_barcode_id")).Checked);

        String ayear_students_table = SqlTableDefinitions.GetAYearTablename("Students");
        String ayear_student_contact_ref_other = "StuContactRefOther";

        String ayear_schedule_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        string s_grade_from = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
        string s_grade_to = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

        string s_stu_rfnm_from = ((TextBox)cph.FindControl("txt_student_from")).Text;
        string s_stu_rfnm_to = ((TextBox)cph.FindControl("txt_student_to")).Text;

        string s_advisor_from = ((TextBox)cph.FindControl("txt_advisor_from")).Text;
        string s_advisor_to = ((TextBox)cph.FindControl("txt_advisor_to")).Text;

        String rpt = "";
        String t_stu = "";
        String t_stu_in = "";
        ListBox lbox_stu = (ListBox)cph.FindControl("lbox_student_sub");
        // Builds two comma lists from the list box: t_stu holds the raw values for FIND_IN_SET
        // ordering, and t_stu_in holds the SqlNumber form for the IN clause. For example, "12" and
        // "7" give "12,7" in both, while "ab" becomes NULL in t_stu_in only. An empty list box
        // leaves both strings empty.
        if (lbox_stu.Items.Count > 0)
        {
            for (int i = 0; i < lbox_stu.Items.Count; i++)
            {
                rpt = lbox_stu.Items[i].Value;
                t_stu += rpt + ",";
                t_stu_in += SqlNumber(rpt) + ",";
            }
            t_stu = t_stu.Remove(t_stu.Length - 1, 1);
            t_stu_in = t_stu_in.Remove(t_stu_in.Length - 1, 1);
        }

        string on_type = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;

        String s_where = "";
        String s_order = "";
        String sql = "";
        string s_stu_lic = "";
        // Without a district login, only students of the current building number are selected.
        if (!Lic_Specs.LoggedIntoDistrict())  //School licensed id which has no districts
        {
            s_stu_lic = " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        String s_fld_name = "";
        String ddl_selected = ((DropDownList)cph.FindControl("ddl_barcode_id_field")).SelectedValue;
        // Chooses which column is returned under the alias BarcodeID, and so which value is
        // encoded on each label.
        switch (ddl_selected)
        {
            case "student_num":
                s_fld_name = "s.StudentID";
                break;
            case "id":
                s_fld_name = "scro.MarssAlternateID";
                break;
            case "password":
                s_fld_name = "scro.StudentPassword";
                break;
            case "locker":
                s_fld_name = "s.LockerNumber";
                break;
        }
        bool print_school = ((CheckBox)cph.FindControl("cb_print_school_name")).Checked;
        bool print_barcode = ((CheckBox)cph.FindControl("cb_print_barcode_id")).Checked;

        // Each fragment starts with AND because it is appended after the fixed WHERE conditions.
        // Names are sorted with apostrophes removed, so O'Brien sorts as OBrien.
        switch (on_type)
        {
            case "S": //Range  
                s_where = "AND s.StudentID BETWEEN '" + MySqlHelper.EscapeString(s_stu_rfnm_from) + "' AND '" + MySqlHelper.EscapeString(s_stu_rfnm_to) + "' ";
                s_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                break;
            case "R": //Ranks
                s_where = "AND s.StudentID IN (" + t_stu_in + ") ";
                // FIND_IN_SET keeps the list box order. With t_stu "12,7", student 7 gets position
                // 2 and prints after student 12.
                s_order = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySqlHelper.EscapeString(t_stu) + "')";
                break;
            case "G": //grade
                s_where = "AND s.Grade BETWEEN " + SqlNumber(s_grade_from) + " AND " + SqlNumber(s_grade_to) + "  ";
                s_order = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                break;
            case "A": //Advisor
                s_where = "AND s.Homeroom BETWEEN " + SqlNumber(s_advisor_from) + " AND " + SqlNumber(s_advisor_to) + " ";
                s_order = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                break;
            case "C": //Courses
                // The schedule join can give several rows per student, so GROUP BY StuRefNum
                // collapses them to one label each. It sits in the WHERE fragment so that it comes
                // before ORDER BY.
                s_where = "AND sg.Courses = " + SqlNumber(((DropDownList)cph.FindControl("ddl_courses")).SelectedItem.Value) + " GROUP BY s.StuRefNum ";
                s_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                break;
        }
        switch (on_type)
        {
            case "S":
            case "R":
            case "G":
            case "A":
                // The inner join to the contact table drops students with no row there.
                sql = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , s.Grade , s.StudentID , " + s_fld_name +
                       " AS BarcodeID FROM " + ayear_students_table + " s JOIN " + ayear_student_contact_ref_other +
                       " scro ON s.StuRefNum = scro.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " + s_stu_lic + s_where + s_order + ";";
                break;
            case "C":
                // Because the sg.Courses filter is in WHERE, the LEFT JOIN keeps only students
                // with a matching schedule row.
                sql = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , s.Grade , s.StudentID , " + s_fld_name +
                       " AS BarcodeID , sg.Courses FROM " + ayear_students_table + " s JOIN " + ayear_student_contact_ref_other +
                       " scro ON s.StuRefNum = scro.StuRefNum LEFT JOIN " + ayear_schedule_grades +
                       " sg ON s.StuRefNum = sg.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " + s_stu_lic + s_where + s_order + ";";
                break;
        }
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // Passwords are stored encrypted and are replaced in place by their decrypted text so the
        // label encodes the plain value. Empty values are left as they are.
        if (ddl_selected == "password")
        {
            for (int i = 0; i < dt_stu.Rows.Count; i++)
            {
                string encrypted_password = dt_stu.Rows[i]["BarcodeID"].ToString();
                if (encrypted_password != "")
                {
                    string de = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.Full_Site));
                    dt_stu.Rows[i]["BarcodeID"] = de;
                }
            }
        }

        String fn = "Barcodes.pdf";
        int font_size = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_font_size")).SelectedValue);

        // All values are in PDF points, 72 per inch: a 0.5 in left offset, a 0.75 in top offset,
        // columns 2.75 in apart and rows 1 in apart.
        float print_area_x = 36;
        float print_area_y = 54;
        float col_wid = 198;
        float row_height = 72;

        //*** Generate PDF
        iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        // PdfWriter writes into a temp file, which is deleted after sending or when nothing
        // matched.
        String file_name = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(file_name, System.IO.FileMode.Create);
        iTextSharp.text.pdf.PdfWriter pw = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);

        doc.Open();

        iTextSharp.text.pdf.BaseFont txt_font = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica", "Cp1252", false);   //font 

        iTextSharp.text.Rectangle pagesize = doc.PageSize;

        iTextSharp.text.pdf.PdfContentByte cb = pw.DirectContent;

        int stus = dt_stu.Rows.Count;   // count of students.
        // The dropdowns are one-based, so subtracting 1 gives a zero-based grid cell. This lets
        // printing start partway into a sheet.
        int ns_col = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_column")).SelectedValue) - 1;  //start column, 0 to 2 
        int ns_row = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_row")).SelectedValue) - 1;   //start row, 0 to 9
        int page_count = 0;
        // The first label always opens a page, even when the start cell is not (0,0). After that,
        // a page opens only when the position wraps to the first cell. For example, starting at
        // row 10, column 3 puts label 1 in the last cell and label 2 on page 2.
        bool new_page_started = true;
        for (int i = 0; i < stus; i++)
        {
            if (new_page_started || (ns_col == 0) && (ns_row == 0))
            {
                doc.NewPage();
                page_count++;
            }
            new_page_started = false;

            //Individual labels
            cb.BeginText();
            cb.SetFontAndSize(txt_font, font_size);
            int fld_cnt = 0;

            // fld_cnt moves each line down by font_size * 1.1, and GetTop turns a distance from
            // the top into a PDF y coordinate. With font 10 at row 0, the school name is 54 pt
            // from the top, the student name 65 pt, and the barcode starts at 76 pt.
            if (print_school)
                cb.ShowTextAligned(Element.ALIGN_LEFT, Lic_Specs.CurrentBuildingSpecs().lic_Name, print_area_x + ns_col * col_wid, pagesize.GetTop(print_area_y + ns_row * row_height + (fld_cnt++ * (font_size * 1.1f))), 0f);

            cb.ShowTextAligned(Element.ALIGN_LEFT, dt_stu.Rows[i]["FullNameLF"].ToString(), print_area_x + ns_col * col_wid, pagesize.GetTop(print_area_y + ns_row * row_height + (fld_cnt++ * (font_size * 1.1f))), 0f);

            long barcode_val;
            // A barcode is drawn only when BarcodeID parses as a long. For example, locker "A12"
            // gets a text-only label.
            if (long.TryParse(dt_stu.Rows[i]["BarcodeID"].ToString(), out barcode_val))
            {
                Barcode39 code39 = new Barcode39();
                // Values are zero-padded to at least three digits, or five for lockers: 42 becomes
                // "042" or "00042".
                if (ddl_selected.Equals("student_num") || ddl_selected.Equals("id") || ddl_selected.Equals("password"))
				    code39.Code = string.Format("{0:000}", barcode_val);
                else //locker
                    code39.Code = string.Format("{0:00000}", barcode_val);
				
                // The Code 39 start and stop asterisks are shown in the human-readable text.
                code39.StartStopText = true;

                if (!print_barcode)
                {
                    // A null font suppresses the human-readable text under the bars.
                    code39.Font = null;
                }

                iTextSharp.text.Image image = code39.CreateImageWithBarcode(cb, null, null);

                // SetAbsolutePosition places the lower-left corner, so adding the barcode height
                // puts the image's top edge at the next line position.
                image.SetAbsolutePosition(print_area_x + ns_col * col_wid, pagesize.GetTop(print_area_y + ns_row * row_height + (fld_cnt++ * (font_size * 1.1f)) + code39.BarcodeSize.Height));
                doc.Add(image);
            }

            cb.EndText();

            // After three columns the position moves to the next row. After ten rows it returns to
            // row 0, which makes the next label open a new page, giving 30 labels per page.
            ns_col++;
            if (ns_col == 3)
            {
                ns_row++;
                ns_col = 0;
            }
            if (ns_row == 10)
            {
                ns_row = 0;
            }
        }
        //*** Done with the content part, close the PDF doc, check for errors
        if (page_count == 0)
        {
            // page_count stays 0 only when the query returned no rows, since the first row always
            // opens a page.
            ScriptManager.RegisterClientScriptBlock((Control)cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No barcodes matched the selection criteria.'); </script>", false);
            doc.Add(new Paragraph(@"."));    //must have some content in the PDF else PdfWriter throws an error
            doc.Close();
            FileInfo tmpf = new FileInfo(file_name);
            tmpf.Delete();
            return;
        }

        doc.Close();

        //*** Output the PDF to the user's browser
        FileInfo f = new FileInfo(file_name);

        // Clearing the response removes any buffered page output so that only the PDF is sent. The
        // attachment header makes the browser download it as Barcodes.pdf.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fn);
        HttpContext.Current.Response.ContentType = "application/pdf";
        HttpContext.Current.Response.WriteFile(f.FullName);
        HttpContext.Current.Response.Flush();
        // The file is deleted only after Flush has sent its contents.
        f.Delete();
        HttpContext.Current.Response.End(); //halts all processing
    }

    /// <summary>
    /// Parses the value with NumberStyles.Number in the invariant culture and returns canonical
    /// digits, or the SQL literal NULL. For example, "1,200" becomes 1200 and "9A" becomes NULL. A
    /// BETWEEN with NULL matches no rows.
    /// </summary>
    private static string SqlNumber(string value)
    {
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            return number.ToString(CultureInfo.InvariantCulture);
        return "NULL";
    }
}
