/*
 * Serves a parent page that lists the forms applying to one of the parent's students and records
 * digital signatures or declines for them. On first load the family reference number and the
 * student list go into ViewState, the dropdown is filled, and LoadForms binds the grid through
 * GetStudentFormData, which keeps only forms whose stored filters match the selected student. Link
 * buttons in each row fill hidden fields and open a client-side signing dialog. The save and
 * decline handlers then check that the form still belongs to the student, write FormSignatures
 * rows with an audit entry from GetUpdateLog, rebind the grid and hide the dialog controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using LantaVo;
using PrireTia;
using GalmeNia;
using Image = System.Web.UI.WebControls.Image;

public partial class online_parent_forms : System.Web.UI.Page
{
    #region Properties
    /// <summary>
    /// Family reference number of the signed-in parent, held in ViewState so it survives postbacks;
    /// it reads as an empty string until Page_Load sets it. Every query in this page splices it
    /// unquoted into SQL as a number, so it has to be set before any of them run.
    /// </summary>
    public string pFamRefNum
    {
        get { object o = ViewState["FamRefNum"]; return o != null ? (string)o : string.Empty; }
        set { ViewState["FamRefNum"] = value; }
    }
    /// <summary>
    /// Students linked to the parent, stored in ViewState by LoadStudents and read back on postback
    /// by the save and decline handlers when a contact signature has to cover every student. It is
    /// null until LoadStudents has run, and each row's StuRefBuilding value is split on a dash into
    /// reference and building.
    /// </summary>
    public DataTable studentsOfParent
    {
        get { object o = ViewState["studentsOfParent"]; return o != null ? (DataTable)o : null; }
        set { ViewState["studentsOfParent"] = value; }
    }
    #endregion
    #region [ Page-Level Events ]
    /// <summary>
    /// ASP.NET only lets the master page be swapped during PreInit, so the mobile or desktop layout
    /// is chosen here before any controls are built from it.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }
    /// <summary>
    /// Runs the setup only on the first request; later postbacks rely on ViewState for the family
    /// number and the student table. The order matters: pFamRefNum must exist before LoadForms
    /// builds its joins, and LoadStudents must bind the dropdown first because LoadForms reads its
    /// selected value to know which student to show.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            LoadStudents();
            LoadForms();
            // The signing directions and the four dialog buttons start hidden; the add-signature
            // link handlers show them, and the save and decline handlers hide them again.
            ph_signing_directions.Visible = false;
            btn_save.Visible = false;
            btn_clear.Visible = false;
            btn_close.Visible = false;
            btn_decline.Visible = false;
            this.update_panel_form.Update();
            this.update_panel_buttons.Update();

            // The instructions popup opens when the cookie is missing or its stored value parses
            // as true; the cookie is then written with "false", so later first loads skip it. A
            // cookie whose inner key is absent yields a null string, which Convert.ToBoolean turns
            // into false, so that case also skips the popup.
            if (Request.Cookies["HasViewedSignatureInstructions"] == null || Convert.ToBoolean(Request.Cookies["HasViewedSignatureInstructions"]["HasViewedSignatureInstructions"]))
            {
                // No expiry is set on this cookie, so the browser keeps it only for the browser
                // session and the popup returns after that session ends.
                HttpCookie cookStuNum = new HttpCookie("HasViewedSignatureInstructions");
                cookStuNum["HasViewedSignatureInstructions"] = "false";
                Response.Cookies.Add(cookStuNum);
                // Registered as a startup script so OpenInstructions is emitted after the form's
                // markup and can reach the page's elements when it runs.
                ClientScript.RegisterStartupScript(this.GetType(), "Javascript", "javascript:OpenInstructions(); ", true);
            }
        }
    }
    #endregion
    #region [ Student Needed Logic ]
    /// <summary>
    /// Fetches the parent's students and binds them to the dropdown with the full name as text and
    /// StuRefBuilding as value. GetStuRefNum and GetStuBuildingNum later split that value on the
    /// dash, so the selected item decides which student every query targets. The table is also kept
    /// through studentsOfParent for the multi-student signature loops.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }
    /// <summary>
    /// Returns one row per form that applies to the given student, each joined with this family's
    /// signature row for that student when one exists. It pulls every form of the selected building
    /// plus building 0, then runs one small existence query per form built from that form's stored
    /// SQL filter, and drops forms whose query finds nothing. The save and decline paths call it
    /// for other students too, but the building always comes from the dropdown's current selection.
    /// </summary>
    protected DataTable GetStudentFormData(string StuRefNum)
    {
        //Declare Database names
        string yearFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        string yearFormSignaturesTablename = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        string yearStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        // The padded building text is turned back into an integer, so "005" becomes 5 for the
        // query below. That query keeps forms of this building plus those stored with
        // BuildingNumber 0, which every building's query includes; the LEFT JOIN keeps forms with
        // no signature row, leaving their signature columns NULL, and formats present dates as
        // mm/dd/yyyy.
        int BuildingNumber = Convert.ToInt32(GetStuBuildingNum());

        //Get the FormData for the selected student from the "Forms" and "FormSignatures" tables
        DataTable dt_formdata = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT f.FormID , f.FormName , f.ContentType , f.FormData , f.IsContactSignatureRequired , f.IsContactSingleSignature , f.IsStudentSignatureRequired" 
            + " , DATE_FORMAT(f.SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , IFNULL(f.FormInstructions, 'N/A') AS FormInstructions"
            + " , f.GradeFilter , f.StudentFilter , f.CourseFilter , f.AdvisorFilter , f.ActivityFilter , fs.FamRefNum , fs.StuRefNum , fs.ContactSignature , fs.ContactDeclined" 
            + " , fs.ContactPaperSignature , DATE_FORMAT(fs.ContactSignatureDate, '%m/%d/%Y') AS ContactSignatureDate , fs.StudentSignature , fs.StudentDeclined , fs.StudentPaperSignature" 
            + " , DATE_FORMAT(fs.StudentSignatureDate, '%m/%d/%Y') AS StudentSignatureDate" 
            + " FROM " + yearFormsTablename + " f" 
            + " LEFT JOIN " + yearFormSignaturesTablename + " fs" 
            + " ON f.FormID = fs.FormID" 
            + " AND fs.FamRefNum = " + pFamRefNum + " AND fs.StuRefNum = " + StuRefNum + ""
            + " WHERE (f.BuildingNumber = " + BuildingNumber + " OR f.BuildingNumber = 0);"
        );
        //Figure out which forms should be shown for this student
        for(int i = 0; i < dt_formdata.Rows.Count; i++)
        {
            //AND conditions and joins for this form
            string DynamicFilters = "";
            // DynamicFilters holds a raw SQL condition and DynamicJoins any joins that condition
            // needs; both start empty for each form so one form's filter never carries into the
            // next.
            string DynamicJoins = "";
            int FormID = Convert.ToInt32(dt_formdata.Rows[i]["FormID"]);
            string FormName = dt_formdata.Rows[i]["FormName"].ToString();
            // The filter columns hold SQL fragments written against the aliases used below: s for
            // the student, sg and cs for schedule grades and course sections, sas for student
            // activities. A NULL column becomes an empty string through ToString and counts as no
            // filter.
            string GradeFilter = dt_formdata.Rows[i]["GradeFilter"].ToString();
            string StudentFilter = dt_formdata.Rows[i]["StudentFilter"].ToString();
            string CourseFilter = dt_formdata.Rows[i]["CourseFilter"].ToString();
            string AdvisorFilter = dt_formdata.Rows[i]["AdvisorFilter"].ToString();
            string ActivityFilter = dt_formdata.Rows[i]["ActivityFilter"].ToString();

            //Determine how the form query should get built.
            #region Student Filters
            if (GradeFilter != "")
            {
                // Each filter check below overwrites DynamicFilters, so only the last non-empty
                // one in the order grade, student, course, advisor, activity is applied. For
                // example, a form with both GradeFilter and CourseFilter set is matched on its
                // course condition alone.
                DynamicFilters = GradeFilter;
            }
            if (StudentFilter != "")
            {
                DynamicFilters = StudentFilter;
            }
            if (CourseFilter != "")
            {
                string yearScheduleGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                string yearCourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", BuildingNumber);
                DynamicFilters = CourseFilter;
                // The course condition needs the student's schedule joined to course sections by
                // course number and section, using the building-specific CourseSections table, so
                // that references to sg and cs resolve.
                DynamicJoins = " JOIN "
                       + yearScheduleGradesTablename + " sg"
                       + " ON sg.StuRefNum = s.StuRefNum "
                       + " JOIN "
                       + yearCourseSectionsTablename + " cs"
                       + " ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
            }
            if (AdvisorFilter != "")
            {
                DynamicFilters = AdvisorFilter;
            }
            if (ActivityFilter != "")
            {
                //Setup the current School Year 
                short curYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                //Setup Database Table Name Variables
                string stuActivitiesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", BuildingNumber);
                string schoolActivitiesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                // Activity filters refer to the activity sequence as ad.AutoSequenceID; that name
                // is rewritten to the column of the sas alias joined below so the condition can
                // run against the student activity table.
                ActivityFilter = ActivityFilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");

                DynamicFilters = ActivityFilter;
                // This join replaces any course join set above and limits student activities to
                // the current school year read from Session, using the building-specific
                // Activities_Student table.
                DynamicJoins = " JOIN "
                       + stuActivitiesTable + " sas"
                       + " ON s.StuRefNum = sas.StuRefNum AND sas.Year = " + curYear + " "; 
            }
            #endregion
            //Determine the whole query for this formData
            string formDataQuery = "SELECT s.StuRefNum " 
                + "FROM " + yearStudentsTablename + " s " + DynamicJoins 
                + "WHERE s.StuRefNum = " + StuRefNum + " ";
            //Add AND statements for any filters that might need to be applied and finish the query with ; 
            if (DynamicFilters != "") 
            {
                // With a filter, for student 1234 the query reads SELECT s.StuRefNum FROM
                // <students table> s <joins> WHERE s.StuRefNum = 1234 AND <filter>; so the filter
                // decides alone whether the form stays.
                formDataQuery += "AND " + DynamicFilters + ";";
            }
            else
            {
                // Without any filter the query only checks that the student is in this year's
                // Students table, so the form applies to every such student.
                formDataQuery += ";";
            }

            //Run the query, if there are any results, then keep the row, otherwise drop it.
            DataTable dtExists = DataAccess.RunSqlQuerywithDataTable(formDataQuery);
            // A join can return several rows for the student, but only emptiness matters: zero
            // rows means the form's conditions don't match this student and the form is removed.
            if (dtExists.Rows.Count == 0)
            {
                // The row is only marked here; AcceptChanges after the loop commits the removal,
                // so the returned table, and any Select run on it by the callers, no longer holds
                // this form.
                dt_formdata.Rows[i].Delete();
            }
        }
        dt_formdata.AcceptChanges();
        return dt_formdata;
    }
    /// <summary>
    /// Rebinds the grid for whichever student the dropdown currently shows; each bound row then
    /// passes through gv_main_OnRowDataBound, which decides how its signature cells look. Every
    /// handler that changes signatures or the selection calls this afterwards.
    /// </summary>
    protected void LoadForms()
    {
        //Get StuRefNum from DropDown
        string StuRefNum = GetStuRefNum();

        //Get the filtered form data for only this student.
        DataTable dt_formdata = GetStudentFormData(StuRefNum);

        //Give that data table to the gv to show the results
        gv_main.DataSource = dt_formdata;
        gv_main.DataBind();
        // The main panel is refreshed explicitly so the new grid content is sent back during
        // partial postbacks.
        update_panel_main.Update();
    }
    #endregion
    #region [ Form Needed Actions ]
    /// <summary>
    /// Streams the stored file of the clicked form to the browser as an attachment, named after
    /// FormName and typed with the stored ContentType. It only works as a full postback, which is
    /// why the row binding registers each form-name link with the ScriptManager.
    /// </summary>
    protected void lb_form_name_OnClick(object sender, EventArgs e)
    {
        //Get the form id that we want to download from the "Command Argument" property of the link button that got clicked
        int FormID = int.Parse((sender as LinkButton).CommandArgument);

        //Get the form name, content type and form data(binary) to use below to download the form
        string yearSchoolFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        // Looks the form up by the FormID taken from the link's CommandArgument; the code reads
        // Rows[0] directly, so it expects that ID to exist in this year's Forms table.
        DataTable select_from_ReportPdfs = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT FormName" 
            + " , ContentType" 
            + " , FormData" 
            + " FROM " + yearSchoolFormsTablename
            + " WHERE FormID = " + FormID + ";"
        );
        string FormName = select_from_ReportPdfs.Rows[0]["FormName"].ToString();
        string ContentType = select_from_ReportPdfs.Rows[0]["contentType"].ToString();
        byte[] FormData = (byte[])select_from_ReportPdfs.Rows[0]["FormData"];

        //Download the form
        Response.Clear();
        Response.Buffer = true;
        // The file name is wrapped in quotes so names containing spaces reach the browser as a
        // single file name.
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + FormName + "\"");
        Response.ContentType = ContentType;
        Response.BinaryWrite(FormData);
        Response.Flush();
        // Response.End stops the rest of the page lifecycle so no page markup is appended after
        // the binary data.
        Response.End();
    }
    /// <summary>
    /// Prepares the signing dialog for a contact signature: it records the signature type and form
    /// ID in hidden fields, writes the consent text with the form's name, shows the directions and
    /// the dialog buttons, and refreshes both panels before asking the client to open the dialog.
    /// </summary>
    protected void lb_contact_signature_add_OnClick(object sender, EventArgs e)
    {
        string yearSchoolFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        int FormID = int.Parse((sender as LinkButton).CommandArgument);
        hdn_signature_type.Value = "Contact";
        string formName = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT FormName"
            + " FROM " + yearSchoolFormsTablename
            + " WHERE FormID = " + FormID + ";"
        ).Rows[0]["FormName"].ToString();
        hdn_form_id.Value = FormID.ToString();
        lbl_directions.Text = "By filling out your signature and clicking the save button, you are consenting to or acknowledging the contents of " + formName + ".";
        ph_signing_directions.Visible = true;
        btn_save.Visible = true;
        btn_clear.Visible = true;
        btn_close.Visible = true;
        btn_decline.Visible = true;
        update_panel_form.Update();
        update_panel_buttons.Update();

        // The ScriptManager registration is used so the call to OpenSignForm is also delivered in
        // a partial postback; the last argument is false because the string already carries its
        // own script tags.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenDlg", "<script language='javascript'>OpenSignForm();</script>", false);
    }
    /// <summary>
    /// Same preparation as the contact handler, except the hidden signature type becomes Student,
    /// which steers the later save or decline into the student-signature branch.
    /// </summary>
    protected void lb_student_signature_add_OnClick(object sender, EventArgs e)
    {
        string yearSchoolFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        int FormID = int.Parse((sender as LinkButton).CommandArgument);
        hdn_signature_type.Value = "Student";
        string formName = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT FormName"
            + " FROM " + yearSchoolFormsTablename
            + " WHERE FormID = " + FormID + ";"
        ).Rows[0]["FormName"].ToString();
        hdn_form_id.Value = FormID.ToString();
        lbl_directions.Text = "By filling out your signature and clicking the save button, you are consenting to or acknowledging the contents of " + formName + ".";
        ph_signing_directions.Visible = true;
        btn_save.Visible = true;
        btn_clear.Visible = true;
        btn_close.Visible = true;
        btn_decline.Visible = true;
        update_panel_form.Update();
        update_panel_buttons.Update();

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenDlg", "<script language='javascript'>OpenSignForm();</script>", false);
    }
    /// <summary>
    /// Sets up the contact and student signature cells of each data row. Each side starts as a blue
    /// add link; if a signature date exists, a stored drawn signature replaces the link with an
    /// image, otherwise a paper signature that isn't declined shows the paper label instead, and a
    /// declined flag turns the link text into a red Declined. Header and footer rows are skipped.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_contact_sig_req = (Label)e.Row.FindControl("lbl_contact_signature_required");
            Label lbl_contact_sig_date = (Label)e.Row.FindControl("lbl_contact_signature_date");
            Label lbl_contact_paper_sig = (Label)e.Row.FindControl("lbl_contact_paper_sig");
            LinkButton lb_add_con_signature = (LinkButton)e.Row.FindControl("lb_add_contact_signature_and_declined_label");
            Image image_contact_sig = (Image)e.Row.FindControl("image_contact_signature");
            image_contact_sig.Visible = false;

            // The label holds the form's IsContactSignatureRequired value as text, so it must
            // parse as a boolean; when no contact signature is required the link is simply hidden.
            if (Convert.ToBoolean(lbl_contact_sig_req.Text))
            {
                lb_add_con_signature.Visible = true;
                lb_add_con_signature.CssClass = "linkbutton";
                lb_add_con_signature.ForeColor = Color.Blue;
                lb_add_con_signature.Text = "Add Contact Signature";
                lbl_contact_paper_sig.Visible = false;
                // The date label stays empty when the LEFT JOIN found no signature row, so this
                // check also guards the reads of the flag columns below, which would be DBNull
                // without a row.
                if (lbl_contact_sig_date.Text != "")
                {
                    DataRowView row = (DataRowView)e.Row.DataItem;
                    if (!Convert.IsDBNull(row["ContactSignature"]))
                    {
                        // The signature column holds the base64 text of a PNG. It is re-encoded
                        // from ISO-8859-1 to UTF-8 and read back as text; base64 characters are
                        // ASCII, so a valid value comes through unchanged and goes straight into a
                        // data URL for the image.
                        byte[] stringBase64 = (byte[])row["ContactSignature"];
                        stringBase64 = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, stringBase64);
                        image_contact_sig.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(stringBase64);
                        image_contact_sig.Visible = true;
                        lb_add_con_signature.Visible = false;
                    }
                    else if (Convert.ToBoolean(row["ContactPaperSignature"]) && !Convert.ToBoolean(row["ContactDeclined"]))
                    {
                        lbl_contact_paper_sig.Visible = true;
                        lb_add_con_signature.Visible = false;
                    }
                    // Declines written by this page clear the signature and the paper branch skips
                    // declined rows, so the link stays visible here and changes to a red Declined
                    // styled as data.
                    if (Convert.ToBoolean(row["ContactDeclined"]))
                    {
                        lb_add_con_signature.CssClass = "data";
                        lb_add_con_signature.ForeColor = Color.Red;
                        lb_add_con_signature.Text = "Declined";
                    }
                }
            }
            else
            {
                lb_add_con_signature.Visible = false;
            }

            Label lbl_stu_sig_req = (Label)e.Row.FindControl("lbl_student_signature_required");
            Label lbl_stu_sig_date = (Label)e.Row.FindControl("lbl_student_signature_date");
            Label lbl_stu_paper_sig = (Label)e.Row.FindControl("lbl_student_paper_sig");
            LinkButton lb_add_stu_signature = (LinkButton)e.Row.FindControl("lb_add_student_signature_and_declined_label");
            Image image_stu_sig = (Image)e.Row.FindControl("image_student_signature");
            // The student cells are reset the same way as the contact cells before the rules below
            // run, using the student columns of the row.
            image_stu_sig.Visible = false;
            //add/change label for student signature for student, then if there is an image it will take precedence on the selection, otherwise it will show the add label
            if (Convert.ToBoolean(lbl_stu_sig_req.Text))
            {
                lb_add_stu_signature.Visible = true;
                lb_add_stu_signature.CssClass = "linkbutton";
                lb_add_stu_signature.ForeColor = Color.Blue;
                lb_add_stu_signature.Text = "Add Student Signature";
                lbl_stu_paper_sig.Visible = false;
                if (lbl_stu_sig_date.Text != "")
                {
                    DataRowView row = (DataRowView)e.Row.DataItem;
                    if (!Convert.IsDBNull(row["StudentSignature"]))
                    {
                        byte[] stringBase64 = (byte[])row["StudentSignature"];
                        stringBase64 = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, stringBase64);
                        image_stu_sig.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(stringBase64);
                        image_stu_sig.Visible = true;
                        lb_add_stu_signature.Visible = false;
                    }
                    else if (Convert.ToBoolean(row["StudentPaperSignature"]) && !Convert.ToBoolean(row["StudentDeclined"]))
                    {
                        lbl_stu_paper_sig.Visible = true;
                        lb_add_stu_signature.Visible = false;
                    }
                    if (Convert.ToBoolean(row["StudentDeclined"]))
                    {
                        lb_add_stu_signature.CssClass = "data";
                        lb_add_stu_signature.ForeColor = Color.Red;
                        lb_add_stu_signature.Text = "Declined";
                    }
                }
            }
            else
            {
                lb_add_stu_signature.Visible = false;
            }

            //Register the form download button as a full postback control
            LinkButton lb_form_name = (LinkButton)e.Row.FindControl("lb_form_name");
            // The form-name link starts a full postback instead of a partial one, because
            // lb_form_name_OnClick writes a file to the response, which a partial-postback update
            // cannot carry.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            scriptManager.RegisterPostBackControl(lb_form_name);
        }
    }
    /// <summary>
    /// Saves a drawn signature sent from the client for the form in hdn_Save_FormID. Nothing is
    /// written unless a signature was drawn and the form still applies to the selected student. The
    /// current state of that form for this family and student picks the first-signature path or the
    /// re-sign path; in each, a contact signature goes to one or all of the parent's students, and
    /// a student signature goes to every contact linked to the student.
    /// </summary>
    protected void btn_save_signature_Click(object sender, EventArgs e)
    {

        string yearSchoolFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        string yearFormSignaturesTablename = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        // The client sends a data URL; only the base64 part after the prefix is stored, escaped
        // because it is placed inside single quotes in the SQL text.
        string signaturePng = MySqlHelper.EscapeString(hdn_signature.Value.Replace("data:image/png;base64,", ""));
        int parsedFormID;
        // A missing or non-numeric form ID leaves parsedFormID at 0, which IsFormOfStudent then
        // checks like any other ID.
        int.TryParse(hdn_Save_FormID.Value, out parsedFormID);
        string formID = parsedFormID.ToString();
        string signatureType = hdn_Save_signature_type.Value;
        string STUREFNUM = GetStuRefNum();

        // IsFormOfStudent reruns the full filter logic, so a posted form ID that doesn't apply to
        // the selected student writes nothing and falls through to the reload.
        if (signaturePng != "" && IsFormOfStudent(STUREFNUM, parsedFormID))
        {
            // Reading Rows[0] below relies on IsFormOfStudent having just found the form. The
            // IFNULL wrappers let the flag conversions below work when no signature row exists,
            // and a missing signature becomes an empty string through ToString.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT f.FormID, f.IsContactSingleSignature, fs.ContactSignature, IFNULL(fs.ContactDeclined, 0) AS ContactDeclined"
                + " , IFNULL(fs.ContactPaperSignature, 0) AS ContactPaperSignature, fs.StudentSignature, IFNULL(fs.StudentDeclined, 0) AS StudentDeclined"
                + " , IFNULL(fs.StudentPaperSignature, 0) AS StudentPaperSignature, fs.UpdateLog"
                + " FROM " + yearSchoolFormsTablename + " f "
                + " LEFT JOIN " + yearFormSignaturesTablename + " fs"
                + " ON f.FormID = fs.FormID"
                + " AND fs.FamRefNum = " + pFamRefNum + " AND fs.StuRefNum = " + STUREFNUM + ""
                + " WHERE f.FormID = " + formID + ";"
            );
            // The form counts as untouched only when neither side has a drawn signature, a decline
            // or a paper signature; any one of these sends the save down the re-sign path further
            // below.
            string con_signature = dt.Rows[0]["ContactSignature"].ToString();
            string stu_signature = dt.Rows[0]["StudentSignature"].ToString();
            bool single_sig_required = Convert.ToBoolean(dt.Rows[0]["IsContactSingleSignature"]);
            bool con_declined = Convert.ToBoolean(dt.Rows[0]["ContactDeclined"]);
            bool stu_declined = Convert.ToBoolean(dt.Rows[0]["StudentDeclined"]);
            bool con_paper_signature = Convert.ToBoolean(dt.Rows[0]["ContactPaperSignature"]);
            bool stu_paper_signature = Convert.ToBoolean(dt.Rows[0]["StudentPaperSignature"]);
            // save_query gathers the contact-signature statements, which run together in one call
            // at the end; the student branches instead execute each statement at once and clear
            // it.
            string save_query = "";
            string updateLog = "";

            //If this Form has not been signed by anybody
            if (con_signature == "" && stu_signature == "" && !con_declined && !stu_declined && !con_paper_signature && !stu_paper_signature)
            {
                //Save the contact signature
                if (signatureType == "Contact")
                {
                    //Signature has to be saved for all of the parent's students
                    if (single_sig_required)
                    {
                        //Get all students for parent and check their form data(Contacts signature), and insert the contact signature
                        for (int i = 0; i < studentsOfParent.Rows.Count; i++)
                        {
                            // For each of the parent's students, split from StuRefBuilding (1234
                            // from 1234-5), the form's applicability is recomputed and a row is
                            // written only if the form applies and has no contact signature date
                            // yet; declines also set that date, so students with an existing
                            // signature or decline are left alone.
                            string stu_ref_num = studentsOfParent.Rows[i]["StuRefBuilding"].ToString().Split('-')[0];
                            string update_log = "";

                            //Get the student form data for this student
                            DataTable student_form_data = GetStudentFormData(stu_ref_num);

                            //if the form exists for the student, then insert or update the form
                            if (student_form_data.Select("FormID = " + formID + " AND ContactSignatureDate IS NULL").Length != 0)
                            {
                                // Looks up this family's row for the student directly to choose
                                // between updating that row and inserting a new one.
                                DataTable dt_existing_contactsig = DataAccess.RunSqlQuerywithDataTable
                                (
                                    "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                                    + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";"
                                );

                                //If there already is an existing formSignature, update its contact signature
                                if (dt_existing_contactsig.Rows.Count > 0)
                                {
                                    // An existing log longer than one character is kept, cleaned,
                                    // and joined to the new entry with a comma.
                                    if (dt_existing_contactsig.Rows[0]["UpdateLog"].ToString().Length > 1)
                                    {
                                        update_log += Common_thread_safe.StringCleaner(dt_existing_contactsig.Rows[0]["UpdateLog"].ToString()) + ", ";
                                    }
                                    update_log += GetUpdateLog("contact", "signed");
                                    // GetUpdateLog ends every entry with "; ", so dropping the
                                    // last two characters removes that tail. For an existing log
                                    // [A] the stored result is [A], [new entry] with no trailing
                                    // separator.
                                    update_log = update_log.Remove(update_log.Length - 2, 2);

                                    // Signing this way clears any decline and paper-signature
                                    // flags and stamps the time with the database server's clock.
                                    save_query += "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = '" + signaturePng + "'"
                                               + " , ContactSignatureDate = NOW() , ContactDeclined = 0 , ContactPaperSignature = 0"
                                               + " , UpdateLog = '" + update_log + "'"
                                               + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";";

                                }
                                else //There were no existing formSignatures so insert fresh
                                {
                                    // With no previous row the log is just the new entry, again
                                    // without its trailing separator.
                                    update_log = GetUpdateLog("contact", "signed");
                                    update_log = update_log.Remove(update_log.Length - 2, 2);

                                    // A new row carries only the contact side: the student
                                    // signature and date start NULL and both student flags 0.
                                    save_query += "INSERT INTO " + yearFormSignaturesTablename
                                               + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                               + " VALUES"
                                               + " (" + formID + ", " + pFamRefNum + ", " + stu_ref_num + ", '" + signaturePng + "', 0, 0, NOW(), NULL, 0, 0, NULL, '" + update_log + "');";
                                }
                            }
                        }
                    }
                    //Signature only has to be saved for the selected student
                    else
                    {
                        // When one signature per student is enough, only the selected student gets
                        // a row. This path is reached only when no signature, decline or paper
                        // flag exists for this family and student, and a plain INSERT is written.
                        updateLog = GetUpdateLog("contact", "signed");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        save_query += "INSERT INTO " + yearFormSignaturesTablename
                                   + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                   + " VALUES"
                                   + " (" + formID + ", " + pFamRefNum + ", " + STUREFNUM + ", '" + signaturePng + "', 0, 0, NOW(), NULL, 0, 0, NULL, '" + updateLog + "');";
                    }
                }
                //Save the student signature
                else
                {
                    // These table names are used as plain names rather than passed through the
                    // year table helpers used for the form tables.
                    string yearStuContactRefTablename = "StuContactRef";
                    string yearContactsTablename = "Contacts";
                    // Finds every contact linked to the student with RecordType 1 in
                    // StuContactRef; the student's signature is then written into each such
                    // family's signature row, not only the signed-in family's.
                    DataTable dt_appTypeSigningContacts = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT c.FamRefNum"
                        + " FROM " + yearContactsTablename + " c" 
                        + " INNER JOIN " + yearStuContactRefTablename + " scr"
                        + " ON c.FamRefNum = scr.FamRefNum"
                        + " WHERE scr.RecordType = 1 AND scr.StuRefNum = " + STUREFNUM + ";"
                    );
                    foreach (DataRow row in dt_appTypeSigningContacts.Rows)
                    {
                        DataTable dt_formSignature = DataAccess.RunSqlQuerywithDataTable
                        (
                            "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                            + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";"
                        );
                        // Each contact gets either an update of its existing row or a new row, and
                        // each statement is executed immediately before save_query is cleared for
                        // the next contact.
                        if (dt_formSignature.Rows.Count > 0)
                        {
                            updateLog += GetUpdateLog("student", "signed");
                            updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                            save_query += "UPDATE " + yearFormSignaturesTablename + " SET StudentSignature = '" + signaturePng + "'"
                                       + " , StudentSignatureDate = NOW() , StudentDeclined = 0 , StudentPaperSignature = 0"
                                       + " , UpdateLog = '" + updateLog + "'"
                                       + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";";
                            DataAccess.RunNonQueryTransaction(save_query);
                            save_query = "";
                        }
                        else
                        {
                            updateLog = GetUpdateLog("student", "signed");
                            updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                            // A new row from the student side leaves the contact signature and
                            // date NULL with both contact flags 0.
                            save_query += "INSERT INTO " + yearFormSignaturesTablename
                                       + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                       + " VALUES"
                                       + " (" + formID + ", " + row["FamRefNum"].ToString() + ", " + STUREFNUM + ", NULL, 0, 0, NULL, '" + signaturePng + "', 0, 0, NOW(), '" + updateLog + "');";
                            DataAccess.RunNonQueryTransaction(save_query);
                            save_query = "";
                        }
                    }
                }
            }
            else //This form has a signature already.
            {
                // On the re-sign path the form's existing log for this family and student is
                // carried over, separated from the new entry by a semicolon; for example [A]
                // becomes [A]; [new entry] once the trailing separator is removed.
                if (dt.Rows[0]["UpdateLog"].ToString().Length > 1)
                {
                    updateLog += Common_thread_safe.StringCleaner(dt.Rows[0]["UpdateLog"].ToString()) + "; ";
                }
                //Update the currently used signature for what ever reason associated with this form
                if (signatureType == "Contact")
                {
                    //Signature has to be saved for all of the parent's students
                    if (single_sig_required)
                    {
                        // Here each of the parent's students for whom GetStudentFormData returns
                        // any form gets the contact signature, replacing whatever contact
                        // signature, decline or paper flag that student's row had.
                        for (int i = 0; i < studentsOfParent.Rows.Count; i++)
                        {
                            string stu_ref_num = studentsOfParent.Rows[i]["StuRefBuilding"].ToString().Split('-')[0];
                            DataTable student_form_data = GetStudentFormData(stu_ref_num);
                            string update_log = "";

                            //if the form exists for the student
                            if (student_form_data.Rows.Count > 0)
                            {
                                DataTable dt_existing_contactsig = DataAccess.RunSqlQuerywithDataTable
                                (
                                    "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                                    + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";"
                                );
                                // Same update-or-insert choice as on the first-signature path,
                                // with the existing log joined by a comma.
                                if (dt_existing_contactsig.Rows.Count > 0)
                                {
                                    if (dt_existing_contactsig.Rows[0]["UpdateLog"].ToString().Length > 1)
                                    {
                                        update_log += Common_thread_safe.StringCleaner(dt_existing_contactsig.Rows[0]["UpdateLog"].ToString()) + ", ";
                                    }
                                    update_log += GetUpdateLog("contact", "signed");
                                    update_log = update_log.Remove(update_log.Length - 2, 2);

                                    save_query += "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = '" + signaturePng + "'"
                                               + " , ContactSignatureDate = NOW() , ContactDeclined = 0 , ContactPaperSignature = 0"
                                               + " , UpdateLog = '" + update_log + "'"
                                               + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";";

                                }
                                else
                                {
                                    update_log = GetUpdateLog("contact", "signed");
                                    update_log = update_log.Remove(update_log.Length - 2, 2);

                                    save_query += "INSERT INTO " + yearFormSignaturesTablename
                                               + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                               + " VALUES"
                                               + " (" + formID + ", " + pFamRefNum + ", " + stu_ref_num + ", '" + signaturePng + "', 0, 0, NOW(), NULL, 0, 0, NULL, '" + update_log + "');";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the selected student's row is updated, with the carried-over log
                        // plus the new entry; the non-empty state found above comes from that row,
                        // so the row exists.
                        updateLog += GetUpdateLog("contact", "signed");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        save_query = "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = '" + signaturePng + "'"
                                   + " , ContactSignatureDate = NOW() , ContactDeclined = 0 , ContactPaperSignature = 0"
                                   + " , UpdateLog = '" + updateLog + "'"
                                   + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + STUREFNUM + ";";
                    }
                }
                else
                {
                    // Student re-signing mirrors the first-signature student branch: every contact
                    // linked to the student by RecordType 1 gets the new student signature,
                    // updated in place or inserted, each statement executed at once.
                    string yearStuContactRefTablename = "StuContactRef";
                    string yearContactsTablename = "Contacts";
                    DataTable dt_appTypeSigningContacts = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT c.FamRefNum"
                        + " FROM " + yearContactsTablename + " c"
                        + " INNER JOIN " + yearStuContactRefTablename + " scr"
                        + " ON c.FamRefNum = scr.FamRefNum"
                        + " WHERE scr.RecordType = 1 AND scr.StuRefNum = " + STUREFNUM + ";"
                    );
                    

                    foreach (DataRow row in dt_appTypeSigningContacts.Rows)
                    {
                        DataTable dt_formSignature = DataAccess.RunSqlQuerywithDataTable
                        (
                            "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                            + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";"
                        );
                        if (dt_formSignature.Rows.Count > 0)
                        {
                            updateLog += GetUpdateLog("student", "signed");
                            updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                            save_query = "UPDATE " + yearFormSignaturesTablename + " SET StudentSignature = '" + signaturePng + "'"
                                       + " , StudentSignatureDate = NOW() , StudentDeclined = 0 , StudentPaperSignature = 0"
                                       + " , UpdateLog = '" + updateLog + "'"
                                       + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";";
                            DataAccess.RunNonQueryTransaction(save_query);
                            save_query = "";
                        }
                        else
                        {
                            updateLog = GetUpdateLog("student", "signed");
                            updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                            save_query += "INSERT INTO " + yearFormSignaturesTablename
                                       + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                       + " VALUES"
                                       + " (" + formID + ", " + row["FamRefNum"].ToString() + ", " + STUREFNUM + ", NULL, 0, 0, NULL, '" + signaturePng + "',  0, 0, NOW(), '" + updateLog + "');";
                            DataAccess.RunNonQueryTransaction(save_query);
                            save_query = "";
                        }
                    }
                }
            }
            // Runs whatever the contact branches collected as one transaction call; the student
            // branches have already run and emptied save_query, so nothing is repeated here.
            if (save_query != "")
            {
                DataAccess.RunNonQueryTransaction(save_query);
            }
        }
        //Reload Forms in grid view
        LoadForms();
        // The grid is rebuilt after the write, even when nothing was saved, and the dialog
        // controls are hidden so the page returns to its list state.
        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        btn_decline.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }
    /// <summary>
    /// Closes the signing dialog without writing anything: the grid is rebound and the directions
    /// and buttons hidden.
    /// </summary>
    protected void btn_close_Click(object sender, EventArgs e)
    {
        LoadForms();
        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }
    /// <summary>
    /// A new student selection changes what GetStuRefNum and GetStuBuildingNum return, so the grid
    /// is rebuilt for that student and building.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
        update_panel_main.Update();
    }
    #endregion
    #region [ Page Helper Functions ]
    /// <summary>
    /// Returns the text before the first dash of the selected value, for example 1234 from 1234-5;
    /// a value without a dash comes back whole.
    /// </summary>
    protected string GetStuRefNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }
    /// <summary>
    /// Returns the text after the first dash, left-padded with zeros to three characters, for
    /// example 005 from 1234-5. The value must contain a dash, or indexing element 1 of the split
    /// throws.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }
    /// <summary>
    /// True when the form with this ID survives GetStudentFormData's filtering for the student,
    /// which ties the save and decline handlers to the same rules the grid uses. Each call runs the
    /// whole filter pass, one query per form of the building.
    /// </summary>
    private bool IsFormOfStudent(string StuRefNum, int FormID)
    {
        return GetStudentFormData(StuRefNum).Select("FormID = " + FormID).Length != 0;
    }
    #endregion
    #region [ Decline Signature or form ]
    /// <summary>
    /// Records a decline for the form in hdn_Save_FormID, following the same paths as
    /// btn_save_signature_Click but writing NULL signatures, a decline flag of 1 and the current
    /// time as the date, with a declined audit entry. No drawn signature is needed; only the check
    /// that the form applies to the selected student can stop it.
    /// </summary>
    protected void btn_decline_Click(object sender, EventArgs e)
    {
        string yearSchoolFormsTablename = SqlTableDefinitions.GetAYearTablename("Forms");
        string yearFormSignaturesTablename = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        int parsedFormID;
        int.TryParse(hdn_Save_FormID.Value, out parsedFormID);
        string formID = parsedFormID.ToString();
        string signatureType = hdn_Save_signature_type.Value;
        string STUREFNUM = GetStuRefNum();

        // A form that doesn't apply to the selected student resets the page and returns before any
        // signature row is read or written.
        if (!IsFormOfStudent(STUREFNUM, parsedFormID))
        {
            LoadForms();
            ph_signing_directions.Visible = false;
            btn_save.Visible = false;
            btn_clear.Visible = false;
            btn_close.Visible = false;
            btn_decline.Visible = false;
            update_panel_form.Update();
            update_panel_buttons.Update();
            return;
        }

        // Same state read as in the save handler; Rows[0] is backed by the check just above, and
        // IFNULL keeps the flags convertible when no signature row exists.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT f.FormID, f.IsContactSingleSignature, fs.ContactSignature, IFNULL(fs.ContactDeclined, 0) AS ContactDeclined"
            + " , IFNULL(fs.ContactPaperSignature, 0) AS ContactPaperSignature, fs.StudentSignature, IFNULL(fs.StudentDeclined, 0) AS StudentDeclined"
            + " , IFNULL(fs.StudentPaperSignature, 0) AS StudentPaperSignature,fs.UpdateLog"
            + " FROM " + yearSchoolFormsTablename + " f"
            + " LEFT JOIN " + yearFormSignaturesTablename + " fs"
            + " ON f.FormID = fs.FormID AND fs.FamRefNum = " + pFamRefNum + " AND fs.StuRefNum = " + STUREFNUM 
            + " WHERE f.FormID = " + formID + ";"
        );

        string con_signature = dt.Rows[0]["ContactSignature"].ToString();
        string stu_signature = dt.Rows[0]["StudentSignature"].ToString();
        bool single_sig_required = Convert.ToBoolean(dt.Rows[0]["IsContactSingleSignature"]);
        bool con_declined = Convert.ToBoolean(dt.Rows[0]["ContactDeclined"]);
        bool stu_declined = Convert.ToBoolean(dt.Rows[0]["StudentDeclined"]);
        bool con_paper_signature = Convert.ToBoolean(dt.Rows[0]["ContactPaperSignature"]);
        bool stu_paper_signature = Convert.ToBoolean(dt.Rows[0]["StudentPaperSignature"]);
        string save_query = "";
        string updateLog = "";

        // Untouched means no signature, decline or paper flag on either side for this family and
        // student; such forms get new or first-time rows for the decline, while others have their
        // existing rows changed.
        if (con_signature == "" && stu_signature == "" && !con_declined && !stu_declined && !con_paper_signature && !stu_paper_signature)
        {
            //Save the contact signature
            if (signatureType == "Contact")
            {
                //Signature has to be saved for all of the parent's students
                if (single_sig_required)
                {
                    for (int i = 0; i < studentsOfParent.Rows.Count; i++)
                    {
                        // Only students whose form applies and has no contact signature date get
                        // the decline, so an existing signature or earlier decline stays as it is.
                        string stu_ref_num = studentsOfParent.Rows[i]["StuRefBuilding"].ToString().Split('-')[0];
                        string update_log = "";


                        //Get the student form data for this student
                        DataTable student_form_data = GetStudentFormData(stu_ref_num);

                        //if the form exists for the student, then insert or update the form
                        if (student_form_data.Select("FormID = " + formID + " AND ContactSignatureDate IS NULL").Length != 0)
                        {
                            DataTable dt_existing_contactsig = DataAccess.RunSqlQuerywithDataTable
                            (
                                "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                                + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";"
                            );
                            if (dt_existing_contactsig.Rows.Count > 0)
                            {
                                if (dt_existing_contactsig.Rows[0]["UpdateLog"].ToString().Length > 1)
                                {
                                    update_log += Common_thread_safe.StringCleaner(dt_existing_contactsig.Rows[0]["UpdateLog"].ToString()) + ", ";
                                }
                                update_log += GetUpdateLog("contact", "declined");
                                update_log = update_log.Remove(update_log.Length - 2, 2);

                                // Declining clears the stored signature but still stamps
                                // ContactSignatureDate, which the grid uses to show the Declined
                                // state and which keeps this student out of later first-signature
                                // loops.
                                save_query += "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = NULL"
                                           + " , ContactSignatureDate = NOW() , ContactDeclined = 1 , ContactPaperSignature = 0"
                                           + " , UpdateLog = '" + update_log + "'"
                                           + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";";

                            }
                            else //There were no existing formSignatures so insert fresh
                            {
                                update_log = GetUpdateLog("contact", "declined");
                                update_log = update_log.Remove(update_log.Length - 2, 2);

                                save_query += "INSERT INTO " + yearFormSignaturesTablename
                                           + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                           + " VALUES"
                                           + " (" + formID + ", " + pFamRefNum + ", " + stu_ref_num + ", NULL, 1, 0, NOW(), NULL, 0, 0, NULL, '" + update_log + "');";
                            }
                        }
                    }
                }
                else
                {
                    // A contact decline on an untouched form that doesn't need one signature per
                    // family inserts a single row for the selected student.
                    updateLog = GetUpdateLog("contact", "declined");
                    updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                    save_query += "INSERT INTO " + yearFormSignaturesTablename
                               + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                               + " VALUES"
                               + " (" + formID + ", " + pFamRefNum + ", " + STUREFNUM + ", NULL, 1, 0, NOW(), NULL, 0, 0, NULL, '" + updateLog + "');";
                }
            }
            //Save the student signature
            else
            {
                string yearStuContactRefTablename = "StuContactRef";
                string yearContactsTablename = "Contacts";
                // Every contact linked to the student with RecordType 1 receives the student's
                // decline, each statement run at once.
                DataTable dt_appTypeSigningContacts = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT c.FamRefNum"
                    + " FROM " + yearContactsTablename + " c"
                    + " INNER JOIN " + yearStuContactRefTablename + " scr"
                    + " ON c.FamRefNum = scr.FamRefNum"
                    + " WHERE scr.RecordType = 1 AND scr.StuRefNum = " + STUREFNUM + ";"
                );
                foreach (DataRow row in dt_appTypeSigningContacts.Rows)
                {
                    DataTable dt_formSignature = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                        + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";"
                    );
                    if (dt_formSignature.Rows.Count > 0)
                    {
                        updateLog += GetUpdateLog("student", "declined");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        save_query = "UPDATE " + yearFormSignaturesTablename + " SET StudentSignature = NULL"
                                   + " , StudentSignatureDate = NOW() , StudentDeclined = 1 , StudentPaperSignature = 0"
                                   + " , UpdateLog = '" + updateLog + "'"
                                   + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";";
                        DataAccess.RunNonQueryTransaction(save_query);
                        save_query = "";
                    }
                    else
                    {
                        updateLog = GetUpdateLog("student", "declined");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        // A new row from a student decline has only the student side set:
                        // StudentDeclined 1 and the current date, with the signature NULL.
                        save_query = "INSERT INTO " + yearFormSignaturesTablename
                                   + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                   + " VALUES"
                                   + " (" + formID + ", " + row["FamRefNum"].ToString() + ", " + STUREFNUM + ", NULL, 0, 0, NULL, NULL, 1, 0, NOW(), '" + updateLog + "');";
                        DataAccess.RunNonQueryTransaction(save_query);
                        save_query = "";
                    }
                }
            }
        }
        else
        {
            // The cleaned existing log for this family and student becomes the starting text, and
            // the branches below append the decline entry to it.
            if (dt.Rows[0]["UpdateLog"].ToString().Length > 1)
            {
                updateLog = Common_thread_safe.StringCleaner(dt.Rows[0]["UpdateLog"].ToString()) + "; ";
            }
            //Update the currently used signature for what ever reason associated with this form
            if (signatureType == "Contact")
            {
                //Signature has to be saved for all of the parent's students
                if (single_sig_required)
                {
                    // The contact decline is written for each of the parent's students for whom
                    // any form applies, updating or inserting that student's row.
                    for (int i = 0; i < studentsOfParent.Rows.Count; i++)
                    {
                        string stu_ref_num = studentsOfParent.Rows[i]["StuRefBuilding"].ToString().Split('-')[0];
                        DataTable student_form_data = GetStudentFormData(stu_ref_num);
                        string update_log = "";

                        //if the form exists for the student
                        if (student_form_data.Rows.Count > 0)
                        {
                            DataTable dt_existing_contactsig = DataAccess.RunSqlQuerywithDataTable
                            (
                                "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                                + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";"
                            );
                            if (dt_existing_contactsig.Rows.Count > 0)
                            {
                                if (dt_existing_contactsig.Rows[0]["UpdateLog"].ToString().Length > 1)
                                {
                                    update_log += Common_thread_safe.StringCleaner(dt_existing_contactsig.Rows[0]["UpdateLog"].ToString()) + ", ";
                                }
                                update_log += GetUpdateLog("contact", "declined");
                                update_log = update_log.Remove(update_log.Length - 2, 2);

                                save_query += "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = NULL"
                                           + " , ContactSignatureDate = NOW() , ContactDeclined = 1 , ContactPaperSignature = 0"
                                           + " , UpdateLog = '" + update_log + "'"
                                           + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + stu_ref_num + ";";

                            }
                            else
                            {
                                update_log = GetUpdateLog("contact", "declined");
                                update_log = update_log.Remove(update_log.Length - 2, 2);

                                save_query += "INSERT INTO " + yearFormSignaturesTablename
                                           + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                           + " VALUES"
                                           + " (" + formID + ", " + pFamRefNum + ", " + stu_ref_num + ", NULL, 1, 0, NOW(), NULL, 0, 0, NULL, '" + update_log + "');";
                            }
                        }
                    }
                }
                else
                {
                    updateLog += GetUpdateLog("contact", "declined");
                    updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                    // Only the selected student's row changes here; it exists because the state
                    // read above found something in it.
                    save_query = "UPDATE " + yearFormSignaturesTablename + " SET ContactSignature = NULL"
                               + " , ContactSignatureDate = NOW() , ContactDeclined = 1 , ContactPaperSignature = 0"
                               + " , UpdateLog = '" + updateLog + "'"
                               + " WHERE FormID = " + formID + " AND FamRefNum = " + pFamRefNum + " AND StuRefNum = " + STUREFNUM + ";";
                }
            }
            else
            {
                string yearStuContactRefTablename = "StuContactRef";
                string yearContactsTablename = "Contacts";
                // Declines on the student side go to every contact linked with RecordType 1, one
                // executed statement each.
                DataTable dt_appTypeSigningContacts = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT c.FamRefNum"
                    + " FROM " + yearContactsTablename + " c"
                    + " INNER JOIN " + yearStuContactRefTablename + " scr"
                    + " ON c.FamRefNum = scr.FamRefNum"
                    + " WHERE scr.RecordType = 1 AND scr.StuRefNum = " + STUREFNUM + ";"
                );

                foreach (DataRow row in dt_appTypeSigningContacts.Rows)
                {
                    DataTable dt_formSignature = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT FormID, UpdateLog FROM " + yearFormSignaturesTablename
                        + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";"
                    );
                    if (dt_formSignature.Rows.Count > 0)
                    {
                        updateLog += GetUpdateLog("student", "declined");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        save_query = "UPDATE " + yearFormSignaturesTablename + " SET StudentSignature = NULL"
                                   + " , StudentSignatureDate = NOW() , StudentDeclined = 1 , StudentPaperSignature = 0"
                                   + " , UpdateLog = '" + updateLog + "'"
                                   + " WHERE FormID = " + formID + " AND FamRefNum = " + row["FamRefNum"].ToString() + " AND StuRefNum = " + STUREFNUM + ";";
                        DataAccess.RunNonQueryTransaction(save_query);
                        save_query = "";
                    }
                    else
                    {
                        updateLog = GetUpdateLog("student", "declined");
                        updateLog = updateLog.Remove(updateLog.Length - 2, 2);

                        save_query = "INSERT INTO " + yearFormSignaturesTablename
                                   + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog)"
                                   + " VALUES"
                                   + " (" + formID + ", " + row["FamRefNum"].ToString() + ", " + STUREFNUM + ", NULL, 0, 0, NULL, NULL, 1, 0, NOW(), '" + updateLog + "');";
                        DataAccess.RunNonQueryTransaction(save_query);
                        save_query = "";
                    }
                }
            }
        }
        // Runs the statements gathered by the contact branches in one transaction call.
        if (save_query != "")
        {
            DataAccess.RunNonQueryTransaction(save_query);
        }
        //Reload Forms in grid view
        LoadForms();
        // Every outcome ends with the rebuilt grid and the dialog hidden.
        ph_signing_directions.Visible = false;
        btn_save.Visible = false;
        btn_clear.Visible = false;
        btn_close.Visible = false;
        btn_decline.Visible = false;
        update_panel_form.Update();
        update_panel_buttons.Update();
    }
    #endregion
    #region [ Update Logic ]
    /// <summary>
    /// Builds one audit entry naming the signed-in family's contact and what changed, shaped like
    /// [(TIMESTAMP: &lt;now&gt;) Last, First changed the contact signature to declined digitally
    /// through &lt;portal name&gt;.] followed by "; ". That trailing separator is why every caller
    /// removes the last two characters.
    /// </summary>
    protected string GetUpdateLog(string studentOrContact, string declinedOrSigned)
    {
        // Only contacts of this family with both names filled count; Rows[0] is read directly, so
        // at least one such contact has to exist, and when several do, the first row returned is
        // used.
        string yearContactsTablename = "Contacts";
        //Get the Parent's name
        DataTable parentData = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT CONCAT(c.LastName, ', ', c.FirstName) AS FullName"
            + " FROM " + yearContactsTablename + " c"
            + " WHERE c.LastName <> '' AND c.FirstName <> '' AND c.FamRefNum = " + pFamRefNum + ";"
        );

        // DateTime.Now uses the web server's clock and the current culture's date format, unlike
        // the NOW() stamps in the SQL, which come from the database server. The name passes
        // through the same StringCleaner that is applied to stored logs.
        return "[(TIMESTAMP: " + DateTime.Now.ToString() + ") " + Common_thread_safe.StringCleaner(parentData.Rows[0]["FullName"].ToString()) + " changed the " + studentOrContact + " signature to " + declinedOrSigned + " digitally through ZENRETIX Family.]; ";
    }
    #endregion
}
