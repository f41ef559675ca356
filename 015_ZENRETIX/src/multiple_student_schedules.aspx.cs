/*
 * Shows up to six students side by side, each pane N having its own grade filter, a searchable
 * student combo box, previous and next buttons, an info panel and a slot that hosts a user control
 * picked from a pane dropdown. The controls and handlers for each pane differ only in their
 * trailing digit and the view-state properties they touch. Choosing a student, either from the
 * combo or by stepping, runs LoadStudentInfoN to query that student and keep its reference number
 * in view state, and then LoadPanes to rebuild the hosted control of all six panes. All panes pass
 * their student's reference number to their hosted control through one shared session key. On the
 * first request Page_Load fills the grade and pane dropdowns, hides the info panels and disables
 * printing until a pane has content.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class multiple_student_schedules : System.Web.UI.Page
{
    /// <summary>
    /// Declared here for the page; this code-behind does not read or write it.
    /// </summary>
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_students;
    /// <summary>
    /// Controls are grouped per pane: each group has a pane selector (ddl_PaneN), a grade filter
    /// (ddl_gradesN), a student combo (wc_studentsN), stepping and print buttons, an info panel,
    /// and PanelN to host the loaded user control. Panes 1 and 2 sit in RadSplitter1.
    /// </summary>
    protected Telerik.Web.UI.RadSplitter RadSplitter1;
    protected Telerik.Web.UI.RadPane RadPane1;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane1;
    protected System.Web.UI.WebControls.Label lbl_grades1;
    protected System.Web.UI.WebControls.Label lbl_find1;
    protected System.Web.UI.WebControls.DropDownList ddl_grades1;
    /// <summary>
    /// Filled on demand by wc_students1_ItemsRequested, with FullName as text and StudentID as
    /// value; its SelectedValue is what LoadStudentInfo1 looks up.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_students1;
    /// <summary>
    /// Both stepping buttons walk the full list for the grade chosen in ddl_grades1, in the order
    /// LoadStudents returns it, wrapping at either end.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_previous_student1;
    protected System.Web.UI.WebControls.Button btn_next_student1;
    /// <summary>
    /// Clicking it runs only a client-side script set in Page_Load and never posts back; it is
    /// enabled only while LoadPanes has a control shown in Panel1.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_print_Pane1;
    /// <summary>
    /// Its rendered client ID is hardcoded in the print script, so renaming it or its content
    /// placeholder would stop printing this panel.
    /// </summary>
    protected System.Web.UI.WebControls.Panel panel_student_info1;
    protected System.Web.UI.WebControls.Label lbl_studentID1;
    protected System.Web.UI.WebControls.Label lbl_student_name1;
    protected System.Web.UI.WebControls.Label lbl_grade1;
    protected System.Web.UI.WebControls.Label txt_studentID1;
    protected System.Web.UI.WebControls.Label txt_student_name1;
    protected System.Web.UI.WebControls.Label txt_grade1;
    /// <summary>
    /// Emptied and refilled by LoadPanes with the user control whose path is selected in ddl_Pane1.
    /// </summary>
    protected System.Web.UI.WebControls.Panel Panel1;
    protected Telerik.Web.UI.RadSplitBar RadSplitbar1;
    protected Telerik.Web.UI.RadPane RadPane2;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane2;
    protected System.Web.UI.WebControls.Label lbl_grades2;
    protected System.Web.UI.WebControls.Label lbl_find2;
    protected System.Web.UI.WebControls.DropDownList ddl_grades2;
    protected Telerik.Web.UI.RadComboBox wc_students2;
    protected System.Web.UI.WebControls.Button btn_previous_student2;
    protected System.Web.UI.WebControls.Button btn_next_student2;
    protected System.Web.UI.WebControls.Button btn_print_Pane2;
    protected System.Web.UI.WebControls.Panel panel_student_info2;
    protected System.Web.UI.WebControls.Label lbl_studentID2;
    protected System.Web.UI.WebControls.Label lbl_student_name2;
    protected System.Web.UI.WebControls.Label lbl_grade2;
    protected System.Web.UI.WebControls.Label txt_studentID2;
    protected System.Web.UI.WebControls.Label txt_student_name2;
    protected System.Web.UI.WebControls.Label txt_grade2;
    protected System.Web.UI.WebControls.Panel Panel2;
    /// <summary>
    /// Panes 3 and 4 sit in this second splitter, and panes 5 and 6 sit in RadSplitter4; each pane
    /// is wired the same way as pane 1.
    /// </summary>
    protected Telerik.Web.UI.RadSplitter RadSplitter3;
    protected Telerik.Web.UI.RadPane RadPane3;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane3;
    protected System.Web.UI.WebControls.Label lbl_grades3;
    protected System.Web.UI.WebControls.Label lbl_find3;
    protected System.Web.UI.WebControls.DropDownList ddl_grades3;
    protected Telerik.Web.UI.RadComboBox wc_students3;
    protected System.Web.UI.WebControls.Button btn_previous_student3;
    protected System.Web.UI.WebControls.Button btn_next_student3;
    protected System.Web.UI.WebControls.Button btn_print_Pane3;
    protected System.Web.UI.WebControls.Panel panel_student_info3;
    protected System.Web.UI.WebControls.Label lbl_studentID3;
    protected System.Web.UI.WebControls.Label lbl_student_name3;
    protected System.Web.UI.WebControls.Label lbl_grade3;
    protected System.Web.UI.WebControls.Label txt_studentID3;
    protected System.Web.UI.WebControls.Label txt_student_name3;
    protected System.Web.UI.WebControls.Label txt_grade3;
    protected System.Web.UI.WebControls.Panel Panel3;
    protected Telerik.Web.UI.RadSplitBar RadSplitbar4;
    protected Telerik.Web.UI.RadPane RadPane4;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane4;
    protected System.Web.UI.WebControls.Label lbl_grades4;
    protected System.Web.UI.WebControls.Label lbl_find4;
    protected System.Web.UI.WebControls.DropDownList ddl_grades4;
    protected Telerik.Web.UI.RadComboBox wc_students4;
    protected System.Web.UI.WebControls.Button btn_previous_student4;
    protected System.Web.UI.WebControls.Button btn_next_student4;
    protected System.Web.UI.WebControls.Button btn_print_Pane4;
    protected System.Web.UI.WebControls.Panel panel_student_info4;
    protected System.Web.UI.WebControls.Label lbl_studentID4;
    protected System.Web.UI.WebControls.Label lbl_student_name4;
    protected System.Web.UI.WebControls.Label lbl_grade4;
    protected System.Web.UI.WebControls.Label txt_studentID4;
    protected System.Web.UI.WebControls.Label txt_student_name4;
    protected System.Web.UI.WebControls.Label txt_grade4;
    protected System.Web.UI.WebControls.Panel Panel4;
    protected Telerik.Web.UI.RadSplitter RadSplitter4;
    protected Telerik.Web.UI.RadPane RadPane5;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane5;
    protected System.Web.UI.WebControls.Label lbl_grades5;
    protected System.Web.UI.WebControls.Label lbl_find5;
    protected System.Web.UI.WebControls.DropDownList ddl_grades5;
    protected Telerik.Web.UI.RadComboBox wc_students5;
    protected System.Web.UI.WebControls.Button btn_previous_student5;
    protected System.Web.UI.WebControls.Button btn_next_student5;
    protected System.Web.UI.WebControls.Button btn_print_Pane5;
    protected System.Web.UI.WebControls.Panel panel_student_info5;
    protected System.Web.UI.WebControls.Label lbl_studentID5;
    protected System.Web.UI.WebControls.Label lbl_student_name5;
    protected System.Web.UI.WebControls.Label lbl_grade5;
    protected System.Web.UI.WebControls.Label txt_studentID5;
    protected System.Web.UI.WebControls.Label txt_student_name5;
    protected System.Web.UI.WebControls.Label txt_grade5;
    protected System.Web.UI.WebControls.Panel Panel5;
    protected Telerik.Web.UI.RadSplitBar RadSplitbar6;
    protected Telerik.Web.UI.RadPane RadPane6;
    protected System.Web.UI.WebControls.DropDownList ddl_Pane6;
    protected System.Web.UI.WebControls.Label lbl_grades6;
    protected System.Web.UI.WebControls.Label lbl_find6;
    protected System.Web.UI.WebControls.DropDownList ddl_grades6;
    protected Telerik.Web.UI.RadComboBox wc_students6;
    protected System.Web.UI.WebControls.Button btn_previous_student6;
    protected System.Web.UI.WebControls.Button btn_next_student6;
    protected System.Web.UI.WebControls.Button btn_print_Pane6;
    protected System.Web.UI.WebControls.Panel panel_student_info6;
    protected System.Web.UI.WebControls.Label lbl_studentID6;
    protected System.Web.UI.WebControls.Label lbl_student_name6;
    protected System.Web.UI.WebControls.Label lbl_grade6;
    protected System.Web.UI.WebControls.Label txt_studentID6;
    protected System.Web.UI.WebControls.Label txt_student_name6;
    protected System.Web.UI.WebControls.Label txt_grade6;
    protected System.Web.UI.WebControls.Panel Panel6;
    protected System.Web.UI.UpdatePanel up_QuickLinks;
    protected System.Web.UI.WebControls.LinkButton lb_student_data;
    protected System.Web.UI.WebControls.PlaceHolder ph_schedule_link;
    protected System.Web.UI.WebControls.LinkButton lb_edit_schedules;

    /// <summary>
    /// Reference number of the student shown in pane 1, kept in view state under "StuRefNum1" so it
    /// survives postbacks; reads as an empty string until LoadStudentInfo1 sets it. The stepping
    /// buttons search for it to find the current position, and LoadPanes hands it to the hosted
    /// control.
    /// </summary>
    public string pStuRefNum1
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum1"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum1"] = value;
        }
    }
    /// <summary>
    /// Pane 2 copy of pStuRefNum1, stored under "StuRefNum2"; empty until a student is loaded into
    /// pane 2.
    /// </summary>
    public string pStuRefNum2
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum2"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum2"] = value;
        }
    }
    /// <summary>
    /// Pane 3 copy of pStuRefNum1, stored under "StuRefNum3".
    /// </summary>
    public string pStuRefNum3
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum3"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum3"] = value;
        }
    }
    /// <summary>
    /// Pane 4 copy of pStuRefNum1, stored under "StuRefNum4".
    /// </summary>
    public string pStuRefNum4
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum4"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum4"] = value;
        }
    }
    /// <summary>
    /// Pane 5 copy of pStuRefNum1, stored under "StuRefNum5".
    /// </summary>
    public string pStuRefNum5
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum5"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum5"] = value;
        }
    }
    /// <summary>
    /// Pane 6 copy of pStuRefNum1, stored under "StuRefNum6".
    /// </summary>
    public string pStuRefNum6
    {
        get
        {
            string returnValue = (string)ViewState["StuRefNum6"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["StuRefNum6"] = value;
        }
    }
    /// <summary>
    /// StudentID of the student in pane 1, the combo value rather than the reference number, kept
    /// in view state under "pStuIDNum1"; unlike the reference numbers, these keys keep the leading
    /// "p". Null reads back as an empty string.
    /// </summary>
    public string pStuIDNum1
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum1"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum1"] = value;
        }
    }
    /// <summary>
    /// Pane 2 StudentID, stored under "pStuIDNum2".
    /// </summary>
    public string pStuIDNum2
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum2"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum2"] = value;
        }
    }
    /// <summary>
    /// Pane 3 StudentID, stored under "pStuIDNum3".
    /// </summary>
    public string pStuIDNum3
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum3"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum3"] = value;
        }
    }
    /// <summary>
    /// Pane 4 StudentID, stored under "pStuIDNum4".
    /// </summary>
    public string pStuIDNum4
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum4"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum4"] = value;
        }
    }
    /// <summary>
    /// Pane 5 StudentID, stored under "pStuIDNum5".
    /// </summary>
    public string pStuIDNum5
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum5"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum5"] = value;
        }
    }
    /// <summary>
    /// Pane 6 StudentID, stored under "pStuIDNum6".
    /// </summary>
    public string pStuIDNum6
    {
        get
        {
            string returnValue = (string)ViewState["pStuIDNum6"];
            return returnValue != null ? returnValue : string.Empty;
        }
        set
        {
            ViewState["pStuIDNum6"] = value;
        }
    }

    /// <summary>
    /// Does work only on the first request. On postbacks the dropdown items, panel visibility and
    /// button states come back from view state, and each event handler calls LoadPanes itself to
    /// re-add the hosted controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Must run before the colouring calls below: SelectedItem is null on an empty list, so
            // reading its Text would throw. After binding, index 0 is "All Active", so each filter
            // starts on that option.
            LoadGrades();
            // Paints each grade filter to match its selected option; at this point that is "All
            // Active" in every pane.
            ChangeGradeDropdownColor(ddl_grades1.SelectedItem.Text, ddl_grades1);
            ChangeGradeDropdownColor(ddl_grades2.SelectedItem.Text, ddl_grades2);
            ChangeGradeDropdownColor(ddl_grades3.SelectedItem.Text, ddl_grades3);
            ChangeGradeDropdownColor(ddl_grades4.SelectedItem.Text, ddl_grades4);
            ChangeGradeDropdownColor(ddl_grades5.SelectedItem.Text, ddl_grades5);
            ChangeGradeDropdownColor(ddl_grades6.SelectedItem.Text, ddl_grades6);

            // No student has been chosen yet, so the info panels stay hidden until a selection or
            // a stepping click shows them.
            panel_student_info1.Visible = false;
            panel_student_info2.Visible = false;
            panel_student_info3.Visible = false;
            panel_student_info4.Visible = false;
            panel_student_info5.Visible = false;
            panel_student_info6.Visible = false;

            // Stays disabled until LoadPanes puts a control into the matching pane.
            btn_print_Pane1.Enabled = false;
            btn_print_Pane2.Enabled = false;
            btn_print_Pane3.Enabled = false;
            btn_print_Pane4.Enabled = false;
            btn_print_Pane5.Enabled = false;
            btn_print_Pane6.Enabled = false;

            // The two arguments are the rendered client IDs of the info panel and the hosting
            // panel, and the trailing "return false" stops the button from posting back. These IDs
            // only match while the controls sit in a content placeholder named
            // ContentPlaceHolder_main under the master page's ctl00 container.
            btn_print_Pane1.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info1','ctl00_ContentPlaceHolder_main_Panel1');return false;";
            btn_print_Pane2.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info2','ctl00_ContentPlaceHolder_main_Panel2');return false;";
            btn_print_Pane3.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info3','ctl00_ContentPlaceHolder_main_Panel3');return false;";
            btn_print_Pane4.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info4','ctl00_ContentPlaceHolder_main_Panel4');return false;";
            btn_print_Pane5.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info5','ctl00_ContentPlaceHolder_main_Panel5');return false;";
            btn_print_Pane6.Attributes["onclick"] = "Print('ctl00_ContentPlaceHolder_main_panel_student_info6','ctl00_ContentPlaceHolder_main_Panel6');return false;";
            

            // Binds "None" and "Schedules" into every pane selector; "None" comes first, so every
            // pane starts empty.
            LoadPaneDropdowns();
            // Forces the students update panel to re-render so the initial state reaches the
            // browser on this request.
            update_panel_students.Update();
        }
    }
    /// <summary>
    /// Rebuilds the hosted control of all six panes from their pane selectors, whichever pane
    /// raised the event. Controls added in code are not kept across postbacks, so every handler
    /// that changes a pane calls this to put them all back. A pane whose selector reads "None" gets
    /// its info panel hidden and print disabled.
    /// </summary>
    protected void LoadPanes()
    {
        // Reused for each pane in turn; it is only a local reference, and each control it holds is
        // owned by the panel it is added to.
        Control ctrl3;

        // Each selected value is either "None" or the virtual path of a user control, as bound in
        // LoadPaneDropdowns.
        string id1 = ddl_Pane1.SelectedValue.ToString();
        string id2 = ddl_Pane2.SelectedValue.ToString();
        string id3 = ddl_Pane3.SelectedValue.ToString();
        string id4 = ddl_Pane4.SelectedValue.ToString();
        string id5 = ddl_Pane5.SelectedValue.ToString();
        string id6 = ddl_Pane6.SelectedValue.ToString();

        #region Pane1load
        // For example, ddl_Pane1 on "Schedules" gives the path "controls/QuickViewSchedules.ascx",
        // which is loaded into Panel1.
        if (id1 != "None")
        {
            // If loading or adding the control throws, the catch below discards the error, and the
            // info panel and print button keep whatever state they had.
            try
            {
                // One session key is shared by all six panes. It is written just before each
                // control is loaded and added, so anything the control reads from it while being
                // added sees this pane's student. After the method ends, it holds the number of
                // the last pane that was not "None".
                Session["studentQuickViewRefNum"] = pStuRefNum1;
                // LoadControl resolves the selected value as a virtual path, so only paths bound
                // in LoadPaneDropdowns are expected here.
                ctrl3 = this.LoadControl(id1);
                // Clearing first keeps only the newly loaded control, since the same panel is
                // refilled on every call.
                Panel1.Controls.Clear();
                Panel1.Controls.Add(ctrl3);

                // Showing the panel here also re-shows it after a grade change has hidden it, as
                // long as this pane's selector is not "None".
                panel_student_info1.Visible = true;
                btn_print_Pane1.Enabled = true;
            }
            catch { }
        }
        else
        {
            // With "None" selected, Panel1 is not cleared; it just stays hidden along with the
            // disabled print button.
            panel_student_info1.Visible = false;
            btn_print_Pane1.Enabled = false;
        }
        #endregion

        #region Pane2load
        // Same steps as pane 1, using ddl_Pane2, pStuRefNum2 and Panel2.
        if (id2 != "None")
        {
            try
            {
                // Overwrites the shared key with pane 2's reference number, which may be empty if
                // no student was loaded there.
                Session["studentQuickViewRefNum"] = pStuRefNum2;
                ctrl3 = this.LoadControl(id2);
                Panel2.Controls.Clear();
                Panel2.Controls.Add(ctrl3);

                panel_student_info2.Visible = true;
                btn_print_Pane2.Enabled = true;
            }
            catch { }
        }
        else
        {
            panel_student_info2.Visible = false;
            btn_print_Pane2.Enabled = false;
        }
        #endregion

        #region Pane3load
        // Same steps as pane 1, using ddl_Pane3, pStuRefNum3 and Panel3.
        if (id3 != "None")
        {
            try
            {
                Session["studentQuickViewRefNum"] = pStuRefNum3;
                ctrl3 = this.LoadControl(id3);
                Panel3.Controls.Clear();
                Panel3.Controls.Add(ctrl3);

                panel_student_info3.Visible = true;
                btn_print_Pane3.Enabled = true;
            }
            catch { }
        }
        else
        {
            panel_student_info3.Visible = false;
            btn_print_Pane3.Enabled = false;
        }
        #endregion

        #region Pane4load
        // Same steps as pane 1, using ddl_Pane4, pStuRefNum4 and Panel4.
        if (id4 != "None")
        {
            try
            {
                Session["studentQuickViewRefNum"] = pStuRefNum4;
                ctrl3 = this.LoadControl(id4);
                Panel4.Controls.Clear();
                Panel4.Controls.Add(ctrl3);

                panel_student_info4.Visible = true;
                btn_print_Pane4.Enabled = true;
            }
            catch { }
        }
        else
        {
            panel_student_info4.Visible = false;
            btn_print_Pane4.Enabled = false;
        }
        #endregion

        #region Pane5load
        // Same steps as pane 1, using ddl_Pane5, pStuRefNum5 and Panel5.
        if (id5 != "None")
        {
            try
            {
                Session["studentQuickViewRefNum"] = pStuRefNum5;
                ctrl3 = this.LoadControl(id5);
                Panel5.Controls.Clear();
                Panel5.Controls.Add(ctrl3);

                panel_student_info5.Visible = true;
                btn_print_Pane5.Enabled = true;
            }
            catch { }
        }
        else
        {
            panel_student_info5.Visible = false;
            btn_print_Pane5.Enabled = false;
        }
        #endregion

        #region Pane6load
        // Pane 6 is handled last, so when it is not "None" its reference number is what remains in
        // the session key.
        if (id6 != "None")
        {
            try
            {
                Session["studentQuickViewRefNum"] = pStuRefNum6;
                ctrl3 = this.LoadControl(id6);
                Panel6.Controls.Clear();
                Panel6.Controls.Add(ctrl3);

                panel_student_info6.Visible = true;
                btn_print_Pane6.Enabled = true;
            }
            catch { }
        }
        else
        {
            panel_student_info6.Visible = false;
            btn_print_Pane6.Enabled = false;
        }
        #endregion
    }
    /// <summary>
    /// Builds one two-row table of pane choices and binds it into all six pane selectors. Row order
    /// matters: the handlers set SelectedIndex = 1 to mean "Schedules", and LoadPanes treats the
    /// value "None" as an empty pane.
    /// </summary>
    protected void LoadPaneDropdowns()
    {
        // Name is the text shown in the dropdown and ControlValue is the user-control path handed
        // to LoadControl.
        var pane_options = new DataTable();
        DataColumn column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Name";
        pane_options.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ControlValue";
        pane_options.Columns.Add(column);

        // Row 0 has "None" as both text and value, which is the value LoadPanes checks for.
        DataRow row = pane_options.NewRow();
        row["Name"] = "None";
        row["ControlValue"] = "None";
        pane_options.Rows.Add(row);

        // Row 1, the index that the selection and stepping handlers choose. Its value is a path
        // relative to this page.
        row = pane_options.NewRow();
        row["Name"] = "Schedules";
        row["ControlValue"] = "controls/QuickViewSchedules.ascx";
        pane_options.Rows.Add(row);

        // The same DataTable instance is bound to every selector; binding copies its rows into
        // each list's items.
        ddl_Pane1.DataValueField = "ControlValue";
        ddl_Pane1.DataTextField = "Name";
        ddl_Pane1.DataSource = pane_options;
        ddl_Pane1.DataBind();

        ddl_Pane2.DataValueField = "ControlValue";
        ddl_Pane2.DataTextField = "Name";
        ddl_Pane2.DataSource = pane_options;
        ddl_Pane2.DataBind();
        
        ddl_Pane3.DataValueField = "ControlValue";
        ddl_Pane3.DataTextField = "Name";
        ddl_Pane3.DataSource = pane_options;
        ddl_Pane3.DataBind();
        
        ddl_Pane4.DataValueField = "ControlValue";
        ddl_Pane4.DataTextField = "Name";
        ddl_Pane4.DataSource = pane_options;
        ddl_Pane4.DataBind();
        
        ddl_Pane5.DataValueField = "ControlValue";
        ddl_Pane5.DataTextField = "Name";
        ddl_Pane5.DataSource = pane_options;
        ddl_Pane5.DataBind();
        
        ddl_Pane6.DataValueField = "ControlValue";
        ddl_Pane6.DataTextField = "Name";
        ddl_Pane6.DataSource = pane_options;
        ddl_Pane6.DataBind();
    }
    /// <summary>
    /// Fills pane 1's info labels from the student whose StudentID is the combo's SelectedValue,
    /// and records that student's reference number. The lookup must return at least one row,
    /// because Rows[0] is read without a count check. LoadPanes should run afterwards so the hosted
    /// control gets the new reference number.
    /// </summary>
    protected void LoadStudentInfo1()
    {
        // Callers must set wc_students1.SelectedValue before calling; the stepping buttons assign
        // it for exactly this reason.
        string id = wc_students1.SelectedValue;      
        
        // Of the columns returned, only the first row's StuRefNum, StudentID, FullName and Grade
        // are used.
        DataTable dt = LoadStudentInfoByID(id);
        // This overwrites any reference number a caller set earlier, so the database value always
        // wins.
        pStuRefNum1 = dt.Rows[0]["StuRefNum"].ToString();

        // The combo value, not the StudentID column, is what gets stored here.
        pStuIDNum1 = id;
        txt_studentID1.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name1.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        // Grade comes back as text from the SQL CAST. The value "98" is the one the page uses for
        // the "Adults" option, and it is shown as "A"; any other value, including a kindergarten
        // group description, is shown unchanged.
        if (grade == "98")
        {
            txt_grade1.Text = "A";
        }
        else
            txt_grade1.Text = grade;

        // The labels live in the students update panel, which is re-rendered explicitly so they
        // change during a partial postback.
        update_panel_students.Update();
        // Clearing the typed text leaves the combo empty for the next search; SelectedValue was
        // already read above.
        wc_students1.Text = "";
    }
    /// <summary>
    /// Pane 2 version of LoadStudentInfo1: reads wc_students2, stores pStuRefNum2 and pStuIDNum2,
    /// and fills the pane 2 labels, with "98" shown as "A".
    /// </summary>
    protected void LoadStudentInfo2()
    {
        string id = wc_students2.SelectedValue;

        DataTable dt = LoadStudentInfoByID(id);
        pStuRefNum2 = dt.Rows[0]["StuRefNum"].ToString();

        pStuIDNum2 = id;
        txt_studentID2.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name2.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        if (grade == "98")
        {
            txt_grade2.Text = "A";
        }
        else
            txt_grade2.Text = grade;

        update_panel_students.Update();
        wc_students2.Text = "";
    }
    /// <summary>
    /// Pane 3 version of LoadStudentInfo1, using wc_students3, pStuRefNum3, pStuIDNum3 and the pane
    /// 3 labels.
    /// </summary>
    protected void LoadStudentInfo3()
    {
        string id = wc_students3.SelectedValue;

        DataTable dt = LoadStudentInfoByID(id);
        pStuRefNum3 = dt.Rows[0]["StuRefNum"].ToString();

        pStuIDNum3 = id;
        txt_studentID3.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name3.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        if (grade == "98")
        {
            txt_grade3.Text = "A";
        }
        else
            txt_grade3.Text = grade;

        update_panel_students.Update();
        wc_students3.Text = "";
    }
    /// <summary>
    /// Pane 4 version of LoadStudentInfo1, using wc_students4, pStuRefNum4, pStuIDNum4 and the pane
    /// 4 labels.
    /// </summary>
    protected void LoadStudentInfo4()
    {
        string id = wc_students4.SelectedValue;

        DataTable dt = LoadStudentInfoByID(id);
        pStuRefNum4 = dt.Rows[0]["StuRefNum"].ToString();

        pStuIDNum4 = id;
        txt_studentID4.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name4.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        if (grade == "98")
        {
            txt_grade4.Text = "A";
        }
        else
            txt_grade4.Text = grade;

        update_panel_students.Update();
        wc_students4.Text = "";
    }
    /// <summary>
    /// Pane 5 version of LoadStudentInfo1, using wc_students5, pStuRefNum5, pStuIDNum5 and the pane
    /// 5 labels.
    /// </summary>
    protected void LoadStudentInfo5()
    {
        string id = wc_students5.SelectedValue;

        DataTable dt = LoadStudentInfoByID(id);
        pStuRefNum5 = dt.Rows[0]["StuRefNum"].ToString();

        pStuIDNum5 = id;
        txt_studentID5.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name5.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        if (grade == "98")
        {
            txt_grade5.Text = "A";
        }
        else
            txt_grade5.Text = grade;

        update_panel_students.Update();
        wc_students5.Text = "";
    }
    /// <summary>
    /// Pane 6 version of LoadStudentInfo1, using wc_students6, pStuRefNum6, pStuIDNum6 and the pane
    /// 6 labels.
    /// </summary>
    protected void LoadStudentInfo6()
    {
        string id = wc_students6.SelectedValue;

        DataTable dt = LoadStudentInfoByID(id);
        pStuRefNum6 = dt.Rows[0]["StuRefNum"].ToString();

        pStuIDNum6 = id;
        txt_studentID6.Text = dt.Rows[0]["StudentID"].ToString();
        txt_student_name6.Text = dt.Rows[0]["FullName"].ToString();
        string grade = dt.Rows[0]["Grade"].ToString();
        if (grade == "98")
        {
            txt_grade6.Text = "A";
        }
        else
            txt_grade6.Text = grade;

        update_panel_students.Update();
        wc_students6.Text = "";
    }
    /// <summary>
    /// Returns the student, or students, whose StudentID equals the argument, with a display name,
    /// a text grade and a contact email. A null argument becomes an empty string before escaping.
    /// The inner join to the contact table means a student without a contact row comes back as an
    /// empty table.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        // The student table name comes from SqlTableDefinitions rather than being a fixed name,
        // while the contact and kindergarten table names are fixed.
        string student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string contact_tablename = "StuContactRefOther";
        string kg_tablename = "static_kindergartengroups";
        // FullName is built as "Last, First Middle"; with a null MiddleName, IFNULL supplies an
        // empty string, so "Lee", "Ana" gives "Lee, Ana " with a trailing space. Grade 0 is
        // replaced by the kindergarten group description, or NULL when there is no match, and the
        // result is cast to CHAR so the column is always text. KindergartenGroup is 0 for every
        // other grade. The ID is escaped with MySqlHelper.EscapeString and placed inside quotes.
        string expression = "SELECT " +
                                "s.StudentID " +
                                ",s.StuRefNum " +
                                ",CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                ",CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade " +
                                ",CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                                ",s.IsMember " +
                                ",s.Gender " +
                                ",scro.EmailAddress " +
                            "FROM " + student_tablename + " s " +
                                "JOIN " + contact_tablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                "LEFT JOIN " + kg_tablename + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                            "WHERE s.StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StudentID ?? string.Empty) + "';";
        // The query runs through the shared data-access helper, which returns the rows as a
        // DataTable.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(expression);
    }
    /// <summary>
    /// Returns student names for a grade filter value. The three "All" values pick active and/or
    /// inactive students across the district or building, passing the search text and row limit on.
    /// Any other value is treated as a single grade. The stepping buttons pass empty limit and
    /// search text to get the whole list.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        var dt = new DataTable();
        // building_limit is never changed here, so it is always passed as true. The other two
        // flags are set by each case before use.
        bool building_limit = true, show_inactive = true, show_active = true;
        
        // This switches on the filter's value. The three "All" entries and "Adults" are inserted
        // as plain strings, so their value equals their text; grade entries carry their
        // GradeNumber.
        switch (grade)
        {
            // Both active and inactive students are included. Lic_Specs.LoggedIntoDistrict()
            // chooses between the district-wide and the building-level name query.
            case "All":
                    show_inactive = true;
                    show_active = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = NorleTro.Student.LoadStudentNamesDistrict(building_limit, limit, expression, show_active, show_inactive);
                    else
                        dt = NorleTro.Student.LoadStudentNamesBuilding(building_limit, limit, expression, show_active, show_inactive);
                    
                    // When the search matches nobody, the list falls back to the students of grade
                    // "98" (the Adults list) instead of staying empty. This means a search with no
                    // matches can still fill the combo.
                    if(dt.Rows.Count == 0)
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    break;
            // Only active students; district or building query and the empty-result fallback work
            // as for "All".
            case "All Active":
                    show_inactive = false;
                    show_active = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = NorleTro.Student.LoadStudentNamesDistrict(building_limit, limit, expression, show_active, show_inactive);
                    else
                        dt = NorleTro.Student.LoadStudentNamesBuilding(building_limit, limit, expression, show_active, show_inactive);

                    if (dt.Rows.Count == 0)
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    break;
            // Only inactive students; district or building query and the empty-result fallback
            // work as for "All".
            case "All Inactive":
                    show_inactive = true;
                    show_active = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = NorleTro.Student.LoadStudentNamesDistrict(building_limit, limit, expression, show_active, show_inactive);
                    else
                        dt = NorleTro.Student.LoadStudentNamesBuilding(building_limit, limit, expression, show_active, show_inactive);

                    if (dt.Rows.Count == 0)
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    break;
                
            // The search text and limit are not used in this branch, so a single grade or "Adults"
            // always returns that grade's whole list, whatever was typed.
            default:    
                        show_active = true;
                        // "Adults" maps to grade "98" with false as the second argument; every
                        // other grade passes show_active, which is true here.
                        if (grade == "Adults")
                            dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        else
                            dt = NorleTro.Student.LoadStudentNamesByGrade(grade, show_active);
                        break;
        }

        return dt;
    }

    // Combo Boxes
    #region ComboBoxes
    protected void wc_students1_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // Every request is capped at 150 rows through the text "LIMIT 150", passed down to the
        // district or building query.
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        // The typed text goes through StringCleaner before use as the search expression; the
        // filter value decides which query LoadStudents runs.
        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades1.SelectedValue);

        // StudentID becomes each item's value, which the selection handler and LoadStudentInfo1
        // read back through SelectedValue.
        wc_students1.DataTextField = "FullName";
        wc_students1.DataValueField = "StudentID";
        wc_students1.DataSource = dt;
        wc_students1.DataBind();

        // The combo and stepping buttons are enabled only when the request produced rows; with no
        // rows all three are disabled.
        if (dt.Rows.Count > 0)
        {
            wc_students1.Enabled = true;
            btn_previous_student1.Enabled = true;
            btn_next_student1.Enabled = true;
        }
        else
        {
            wc_students1.Enabled = false;
            btn_previous_student1.Enabled = false;
            btn_next_student1.Enabled = false;
        }

    }
    /// <summary>
    /// Same as the pane 1 handler, but filtered by ddl_grades2 and enabling or disabling the pane 2
    /// combo and buttons.
    /// </summary>
    protected void wc_students2_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades2.SelectedValue);

        wc_students2.DataTextField = "FullName";
        wc_students2.DataValueField = "StudentID";
        wc_students2.DataSource = dt;
        wc_students2.DataBind();

        if (dt.Rows.Count > 0)
        {
            wc_students2.Enabled = true;
            btn_previous_student2.Enabled = true;
            btn_next_student2.Enabled = true;
        }
        else
        {
            wc_students2.Enabled = false;
            btn_previous_student2.Enabled = false;
            btn_next_student2.Enabled = false;
        }

    }
    /// <summary>
    /// Same as the pane 1 handler, but filtered by ddl_grades3 and driving the pane 3 combo and
    /// buttons.
    /// </summary>
    protected void wc_students3_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades3.SelectedValue);

        wc_students3.DataTextField = "FullName";
        wc_students3.DataValueField = "StudentID";
        wc_students3.DataSource = dt;
        wc_students3.DataBind();

        if (dt.Rows.Count > 0)
        {
            wc_students3.Enabled = true;
            btn_previous_student3.Enabled = true;
            btn_next_student3.Enabled = true;
        }
        else
        {
            wc_students3.Enabled = false;
            btn_previous_student3.Enabled = false;
            btn_next_student3.Enabled = false;
        }

    }
    /// <summary>
    /// Same as the pane 1 handler, but filtered by ddl_grades4 and driving the pane 4 combo and
    /// buttons.
    /// </summary>
    protected void wc_students4_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades4.SelectedValue);

        wc_students4.DataTextField = "FullName";
        wc_students4.DataValueField = "StudentID";
        wc_students4.DataSource = dt;
        wc_students4.DataBind();

        if (dt.Rows.Count > 0)
        {
            wc_students4.Enabled = true;
            btn_previous_student4.Enabled = true;
            btn_next_student4.Enabled = true;
        }
        else
        {
            wc_students4.Enabled = false;
            btn_previous_student4.Enabled = false;
            btn_next_student4.Enabled = false;
        }

    }
    /// <summary>
    /// Same as the pane 1 handler, but filtered by ddl_grades5 and driving the pane 5 combo and
    /// buttons.
    /// </summary>
    protected void wc_students5_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades5.SelectedValue);

        wc_students5.DataTextField = "FullName";
        wc_students5.DataValueField = "StudentID";
        wc_students5.DataSource = dt;
        wc_students5.DataBind();

        if (dt.Rows.Count > 0)
        {
            wc_students5.Enabled = true;
            btn_previous_student5.Enabled = true;
            btn_next_student5.Enabled = true;
        }
        else
        {
            wc_students5.Enabled = false;
            btn_previous_student5.Enabled = false;
            btn_next_student5.Enabled = false;
        }
    }
    /// <summary>
    /// Same as the pane 1 handler, but filtered by ddl_grades6 and driving the pane 6 combo and
    /// buttons.
    /// </summary>
    protected void wc_students6_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades6.SelectedValue);

        wc_students6.DataTextField = "FullName";
        wc_students6.DataValueField = "StudentID";
        wc_students6.DataSource = dt;
        wc_students6.DataBind();

        if (dt.Rows.Count > 0)
        {
            wc_students6.Enabled = true;
            btn_previous_student6.Enabled = true;
            btn_next_student6.Enabled = true;
        }
        else
        {
            wc_students6.Enabled = false;
            btn_previous_student6.Enabled = false;
            btn_next_student6.Enabled = false;
        }

    }
    /// <summary>
    /// Runs when a student is picked in pane 1's combo. It loads that student's details, switches
    /// the pane selector to "Schedules" and rebuilds every pane. An empty SelectedValue, as when
    /// text was cleared without choosing an item, changes nothing beyond recolouring and focus.
    /// </summary>
    protected void wc_students1_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // List item attributes are not kept in view state, so the per-item colours are lost on
        // every postback and are reapplied first in each handler.
        ChangeGradeDropdownColor(ddl_grades1.SelectedItem.Text, ddl_grades1);

        string id = wc_students1.SelectedValue;

        // Only a real selection reaches LoadStudentInfo1, which needs a StudentID the lookup can
        // find.
        if (id != "")
        {
            // Set before the lookup, then written again with the same value inside
            // LoadStudentInfo1.
            pStuIDNum1 = id;
            // The text is cleared here, but SelectedValue still holds the chosen ID for
            // LoadStudentInfo1 to read.
            wc_students1.Text = "";

            wc_students1.Focus();
            // Must come before LoadPanes, because it sets pStuRefNum1, which LoadPanes writes into
            // the session key for the hosted control.
            LoadStudentInfo1();
            panel_student_info1.Visible = true;
            // Index 1 is the "Schedules" row bound in LoadPaneDropdowns, so every selection shows
            // the schedules control in this pane.
            ddl_Pane1.SelectedIndex = 1;

            // Rebuilds all six panes, not just pane 1, because the dynamically added controls of
            // the other panes must also be re-added on this postback.
            LoadPanes();
        }
        // Focus is set again whether or not a student was loaded, so typing can resume at once.
        wc_students1.Focus();
    }
    /// <summary>
    /// Pane 2 version of the selection handler: recolours ddl_grades2, loads the student into pane
    /// 2, selects "Schedules" in ddl_Pane2 and rebuilds all panes.
    /// </summary>
    protected void wc_students2_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades2.SelectedItem.Text, ddl_grades2);

        string id = wc_students2.SelectedValue;
        if (id != "")
        {
            pStuIDNum2 = id;
            wc_students2.Text = "";

            wc_students2.Focus();
            LoadStudentInfo2();
            panel_student_info2.Visible = true;
            ddl_Pane2.SelectedIndex = 1;

            LoadPanes();
        }
        wc_students2.Focus();
    }
    /// <summary>
    /// Pane 3 version of the selection handler, working on wc_students3, ddl_grades3 and ddl_Pane3.
    /// </summary>
    protected void wc_students3_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades3.SelectedItem.Text, ddl_grades3);

        string id = wc_students3.SelectedValue;

        if (id != "")
        {
            pStuIDNum3 = id;
            wc_students3.Text = "";

            wc_students3.Focus();
            LoadStudentInfo3();
            panel_student_info3.Visible = true;
            ddl_Pane3.SelectedIndex = 1;

            LoadPanes();
        }
        wc_students3.Focus();
    }
    /// <summary>
    /// Pane 4 version of the selection handler, working on wc_students4, ddl_grades4 and ddl_Pane4.
    /// </summary>
    protected void wc_students4_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades4.SelectedItem.Text, ddl_grades4);

        string id = wc_students4.SelectedValue;
        
        if (id != "")
        {
            pStuIDNum4 = id;
            wc_students4.Text = "";

            wc_students4.Focus();
            LoadStudentInfo4();
            panel_student_info4.Visible = true;
            ddl_Pane4.SelectedIndex = 1;

            LoadPanes();
        }
        wc_students4.Focus();
    }
    /// <summary>
    /// Pane 5 version of the selection handler, working on wc_students5, ddl_grades5 and ddl_Pane5.
    /// </summary>
    protected void wc_students5_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades5.SelectedItem.Text, ddl_grades5);

        string id = wc_students5.SelectedValue;
        
        if (id != "")
        {
            pStuIDNum5 = id;
            wc_students5.Text = "";

            wc_students5.Focus();
            LoadStudentInfo5();
            panel_student_info5.Visible = true;
            ddl_Pane5.SelectedIndex = 1;

            LoadPanes();
        }
        wc_students5.Focus();
    }
    /// <summary>
    /// Pane 6 version of the selection handler, working on wc_students6, ddl_grades6 and ddl_Pane6.
    /// </summary>
    protected void wc_students6_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades6.SelectedItem.Text, ddl_grades6);

        string id = wc_students6.SelectedValue;
        if (id != "")
        {
            pStuIDNum6 = id;
            wc_students6.Text = "";

            wc_students6.Focus();
            LoadStudentInfo6();
            panel_student_info6.Visible = true;
            ddl_Pane6.SelectedIndex = 1;

            LoadPanes();
        }
        wc_students6.Focus();
    }

    #endregion



    // BUTTONS
    #region Buttons
    protected void btn_previous_student1_Click(object sender, EventArgs e)
    {
        // Moves pane 1 to the previous student in the current grade list, wrapping from the first
        // to the last. The list must have at least one row, since the last index and the row
        // lookups are not guarded.
        ChangeGradeDropdownColor(ddl_grades1.SelectedItem.Text, ddl_grades1);
        // Empty limit and search text return the whole list for the grade filter, so stepping
        // covers more than the 150 rows the combo shows.
        DataTable dt = LoadStudents("", "", ddl_grades1.SelectedValue);
        // Index of the last row; with 5 rows this is 4.
        int rows = dt.Rows.Count - 1;
        // Stays 0 when pStuRefNum1 is not found, for example when no student is shown yet. In that
        // case "previous" wraps to the last row.
        int indexOfSelected = 0;
        string valCheck = "";

        // A linear scan by reference number; the first match wins if a number appears more than
        // once.
        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum1 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        // As named, previous_id holds a StuRefNum and previous_ref holds a StudentID.
        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            // Wrap-around: with 5 rows and the current student at index 0, this picks row 4.
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            // The normal step back; with the current student at index 3, this picks row 2.
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        // LoadStudentInfo1 reads its ID from this SelectedValue, so the assignment has to happen
        // before that call.
        wc_students1.SelectedValue = previous_ref;

        // Provisional value; LoadStudentInfo1 replaces it with the StuRefNum returned by the
        // lookup.
        pStuRefNum1 = previous_id;
        pStuIDNum1 = previous_ref;
        // Fills the labels and the reference number before LoadPanes hands that number to the
        // hosted control.
        LoadStudentInfo1();
        panel_student_info1.Visible = true;
        // Stepping always switches pane 1 to "Schedules", as a combo selection does.
        ddl_Pane1.SelectedIndex = 1;

        LoadPanes();
        wc_students1.Focus();

    }
    /// <summary>
    /// Moves pane 1 to the next student in the current grade list, wrapping from the last to the
    /// first. It needs at least one row, like the previous-button handler.
    /// </summary>
    protected void btn_next_student1_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades1.SelectedItem.Text, ddl_grades1);
        // The whole, unlimited list for the grade filter, in the order LoadStudents returns it.
        DataTable dt = LoadStudents("", "", ddl_grades1.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum1 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        // Wrap-around: with 5 rows, rows is 4, so a student at index 4 goes back to row 0. With a
        // single row, index 0 equals rows and the same student is reloaded.
        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            // A student not found in the list keeps index 0, so "next" lands on row 1.
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }

        // Must precede LoadStudentInfo1, which looks up whatever ID this combo reports as
        // selected.
        wc_students1.SelectedValue = next_ref;

        pStuRefNum1 = next_id;
        pStuIDNum1 = next_ref;
        LoadStudentInfo1();
        panel_student_info1.Visible = true;
        ddl_Pane1.SelectedIndex = 1;

        LoadPanes();

        wc_students1.Focus();
    }
    /// <summary>
    /// Pane 2 version of the previous-button handler, using ddl_grades2, pStuRefNum2 and
    /// wc_students2.
    /// </summary>
    protected void btn_previous_student2_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades2.SelectedItem.Text, ddl_grades2);
        DataTable dt = LoadStudents("", "", ddl_grades2.SelectedValue);
        int rows = dt.Rows.Count - 1;
        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum2 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        wc_students2.SelectedValue = previous_ref;

        pStuRefNum2 = previous_id;
        pStuIDNum2 = previous_ref;
        LoadStudentInfo2();
        panel_student_info2.Visible = true;
        ddl_Pane2.SelectedIndex = 1;

        LoadPanes();
        wc_students2.Focus();


    }
    /// <summary>
    /// Pane 2 version of the next-button handler; it wraps from the last row to row 0.
    /// </summary>
    protected void btn_next_student2_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades2.SelectedItem.Text, ddl_grades2);
        DataTable dt = LoadStudents("", "", ddl_grades2.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum2 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }
        wc_students2.SelectedValue = next_ref; 

        pStuRefNum2 = next_id;
        pStuIDNum2 = next_ref;
        LoadStudentInfo2();
        panel_student_info2.Visible = true;
        ddl_Pane2.SelectedIndex = 1;

        LoadPanes();
        wc_students2.Focus();
    }
    /// <summary>
    /// Pane 3 version of the previous-button handler, using ddl_grades3, pStuRefNum3 and
    /// wc_students3.
    /// </summary>
    protected void btn_previous_student3_Click(object sender, EventArgs e)
    {

        ChangeGradeDropdownColor(ddl_grades3.SelectedItem.Text, ddl_grades3);
        DataTable dt = LoadStudents("", "", ddl_grades3.SelectedValue);
        int rows = dt.Rows.Count - 1;
        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum3 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        wc_students3.SelectedValue = previous_ref;

        pStuRefNum3 = previous_id;
        pStuIDNum3 = previous_ref;
        LoadStudentInfo3();
        panel_student_info3.Visible = true;
        ddl_Pane3.SelectedIndex = 1;

        LoadPanes();
        wc_students3.Focus();

    }
    /// <summary>
    /// Pane 3 version of the next-button handler.
    /// </summary>
    protected void btn_next_student3_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades3.SelectedItem.Text, ddl_grades3);
        DataTable dt = LoadStudents("", "", ddl_grades3.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum3 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }
        wc_students3.SelectedValue = next_ref;

        pStuRefNum3 = next_id;
        pStuIDNum3 = next_ref;
        LoadStudentInfo3();
        panel_student_info3.Visible = true;
        ddl_Pane3.SelectedIndex = 1;

        LoadPanes();
        wc_students3.Focus();
    }
    /// <summary>
    /// Pane 4 version of the previous-button handler, using ddl_grades4, pStuRefNum4 and
    /// wc_students4.
    /// </summary>
    protected void btn_previous_student4_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades4.SelectedItem.Text, ddl_grades4);
        DataTable dt = LoadStudents("", "", ddl_grades4.SelectedValue);
        int rows = dt.Rows.Count - 1;
        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum4 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        wc_students4.SelectedValue = previous_ref;

        pStuRefNum4 = previous_id;
        pStuIDNum4 = previous_ref;
        LoadStudentInfo4();
        panel_student_info4.Visible = true;
        ddl_Pane4.SelectedIndex = 1;

        LoadPanes();
        wc_students4.Focus();

    }
    /// <summary>
    /// Pane 4 version of the next-button handler.
    /// </summary>
    protected void btn_next_student4_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades4.SelectedItem.Text, ddl_grades4);
        DataTable dt = LoadStudents("", "", ddl_grades4.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum4 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }

        wc_students4.SelectedValue = next_ref;

        pStuRefNum4 = next_id;
        pStuIDNum4 = next_ref;
        LoadStudentInfo4();
        panel_student_info4.Visible = true;
        ddl_Pane4.SelectedIndex = 1;

        LoadPanes();
        wc_students4.Focus();
    }
    /// <summary>
    /// Pane 5 version of the previous-button handler, using ddl_grades5, pStuRefNum5 and
    /// wc_students5.
    /// </summary>
    protected void btn_previous_student5_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades5.SelectedItem.Text, ddl_grades5);
        DataTable dt = LoadStudents("", "", ddl_grades5.SelectedValue);
        int rows = dt.Rows.Count - 1;
        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum5 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        wc_students5.SelectedValue = previous_ref;

        pStuRefNum5 = previous_id;
        pStuIDNum5 = previous_ref;
        LoadStudentInfo5();
        panel_student_info5.Visible = true;
        ddl_Pane5.SelectedIndex = 1;

        LoadPanes();
        wc_students5.Focus();

    }
    /// <summary>
    /// Pane 5 version of the next-button handler.
    /// </summary>
    protected void btn_next_student5_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades5.SelectedItem.Text, ddl_grades5);
        DataTable dt = LoadStudents("", "", ddl_grades5.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum5 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }

        wc_students5.SelectedValue = next_ref;

        pStuRefNum5 = next_id;
        pStuIDNum5 = next_ref;
        LoadStudentInfo5();
        panel_student_info5.Visible = true;
        ddl_Pane5.SelectedIndex = 1;

        LoadPanes();
        wc_students5.Focus();
    }
    /// <summary>
    /// Pane 6 version of the previous-button handler, using ddl_grades6, pStuRefNum6 and
    /// wc_students6.
    /// </summary>
    protected void btn_previous_student6_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades6.SelectedItem.Text, ddl_grades6);
        DataTable dt = LoadStudents("", "", ddl_grades6.SelectedValue);
        int rows = dt.Rows.Count - 1;
        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum6 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string previous_id = "";
        string previous_ref = "";

        // If first then go to last
        if (indexOfSelected == 0)
        {
            previous_id = dt.Rows[rows]["StuRefNum"].ToString();
            previous_ref = dt.Rows[rows]["StudentID"].ToString();
        }
        else
        {
            previous_id = dt.Rows[indexOfSelected - 1]["StuRefNum"].ToString();
            previous_ref = dt.Rows[indexOfSelected - 1]["StudentID"].ToString();
        }

        wc_students6.SelectedValue = previous_ref;

        pStuRefNum6 = previous_id;
        pStuIDNum6 = previous_ref;
        LoadStudentInfo6();
        panel_student_info6.Visible = true;
        ddl_Pane6.SelectedIndex = 1;

        LoadPanes();
        wc_students6.Focus();

    }
    /// <summary>
    /// Pane 6 version of the next-button handler.
    /// </summary>
    protected void btn_next_student6_Click(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades6.SelectedItem.Text, ddl_grades6);
        DataTable dt = LoadStudents("", "", ddl_grades6.SelectedValue);
        int rows = dt.Rows.Count - 1;

        int indexOfSelected = 0;
        string valCheck = "";

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            valCheck = dt.Rows[x]["StuRefNum"].ToString();
            if (pStuRefNum6 == valCheck)
            {
                indexOfSelected = x;
                break;
            }
        }

        string next_id = "";
        string next_ref = "";

        if (indexOfSelected == rows)
        {
            next_id = dt.Rows[0]["StuRefNum"].ToString();
            next_ref = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            next_id = dt.Rows[indexOfSelected + 1]["StuRefNum"].ToString();
            next_ref = dt.Rows[indexOfSelected + 1]["StudentID"].ToString();
        }

        wc_students6.SelectedValue = next_ref;

        pStuRefNum6 = next_id;
        pStuIDNum6 = next_ref;
        LoadStudentInfo6();
        panel_student_info6.Visible = true;
        ddl_Pane6.SelectedIndex = 1;

        LoadPanes();
        wc_students6.Focus();
    }
    #endregion

    /// <summary>
    /// Runs when pane 1's grade filter changes. It recolours the filter, hides the student info and
    /// rebuilds the panes. The stored pStuRefNum1 is kept, so stepping afterwards starts from that
    /// student if it is in the new list, and otherwise from index 0.
    /// </summary>
    protected void ddl_grades1_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades1.SelectedItem.Text, ddl_grades1);
        // Hidden here, but LoadPanes below shows it again when ddl_Pane1 is not "None".
        panel_student_info1.Visible = false;
        // Called so the hosted controls of all panes are re-added on this postback.
        LoadPanes();
        wc_students1.Focus();
    }
    /// <summary>
    /// Pane 2 version of the grade-change handler.
    /// </summary>
    protected void ddl_grades2_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades2.SelectedItem.Text, ddl_grades2);
        panel_student_info2.Visible = false;
        LoadPanes();
        wc_students2.Focus();
    }
    /// <summary>
    /// Pane 3 version of the grade-change handler.
    /// </summary>
    protected void ddl_grades3_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades3.SelectedItem.Text, ddl_grades3);
        panel_student_info3.Visible = false;
        LoadPanes();
        wc_students3.Focus();
    }
    /// <summary>
    /// Pane 4 version of the grade-change handler.
    /// </summary>
    protected void ddl_grades4_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades4.SelectedItem.Text, ddl_grades4);
        panel_student_info4.Visible = false;
        LoadPanes();
        wc_students4.Focus();
    }
    /// <summary>
    /// Pane 5 version of the grade-change handler.
    /// </summary>
    protected void ddl_grades5_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades5.SelectedItem.Text, ddl_grades5);
        panel_student_info5.Visible = false;
        LoadPanes();
        wc_students5.Focus();
    }
    /// <summary>
    /// Pane 6 version of the grade-change handler.
    /// </summary>
    protected void ddl_grades6_SelectedIndexChanged(object sender, EventArgs e)
    {
        ChangeGradeDropdownColor(ddl_grades6.SelectedItem.Text, ddl_grades6);
        panel_student_info6.Visible = false;
        LoadPanes();
        wc_students6.Focus();
    }
    /// <summary>
    /// Fills all six grade filters with the same items. The items are "All Active", "All Inactive"
    /// and "All" first, then each grade from the data source, then "Adults" last when the
    /// adult-grade query returns any row.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable gradesAll;
        DataTable adultGrade;
        // Passed to both grade queries, so the grade list is built for active students.
        bool show_active = true;
        // Both queries come from the same scope, district or building, so the grade list and the
        // Adults check agree.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            gradesAll = NorleTro.Student.LoadGradesAllDistrict(show_active);
            adultGrade = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {
            gradesAll = NorleTro.Student.LoadGradesAllBuilding(show_active);
            adultGrade = NorleTro.Student.LoadAdultGradeBuilding();
        }
        // Grade is the visible text and GradeNumber the value that LoadStudents later receives for
        // a single grade.
        ddl_grades1.DataTextField = "Grade";
        ddl_grades1.DataValueField = "GradeNumber";
        ddl_grades1.DataSource = gradesAll;
        ddl_grades1.DataBind();
        // Inserting at 0, 1 and 2 after binding puts the three "All" options ahead of the bound
        // grades. With grades 1 to 3 bound, the list becomes All Active, All Inactive, All, 1, 2,
        // 3. Each inserted string serves as both text and value.
        ddl_grades1.Items.Insert(0, "All Active");
        ddl_grades1.Items.Insert(1, "All Inactive");
        ddl_grades1.Items.Insert(2, "All");

        ddl_grades2.DataTextField = "Grade";
        ddl_grades2.DataValueField = "GradeNumber";
        ddl_grades2.DataSource = gradesAll;
        ddl_grades2.DataBind();
        ddl_grades2.Items.Insert(0, "All Active");
        ddl_grades2.Items.Insert(1, "All Inactive");
        ddl_grades2.Items.Insert(2, "All");

        ddl_grades3.DataTextField = "Grade";
        ddl_grades3.DataValueField = "GradeNumber";
        ddl_grades3.DataSource = gradesAll;
        ddl_grades3.DataBind();
        ddl_grades3.Items.Insert(0, "All Active");
        ddl_grades3.Items.Insert(1, "All Inactive");
        ddl_grades3.Items.Insert(2, "All");

        ddl_grades4.DataTextField = "Grade";
        ddl_grades4.DataValueField = "GradeNumber";
        ddl_grades4.DataSource = gradesAll;
        ddl_grades4.DataBind();
        ddl_grades4.Items.Insert(0, "All Active");
        ddl_grades4.Items.Insert(1, "All Inactive");
        ddl_grades4.Items.Insert(2, "All");

        ddl_grades5.DataTextField = "Grade";
        ddl_grades5.DataValueField = "GradeNumber";
        ddl_grades5.DataSource = gradesAll;
        ddl_grades5.DataBind();
        ddl_grades5.Items.Insert(0, "All Active");
        ddl_grades5.Items.Insert(1, "All Inactive");
        ddl_grades5.Items.Insert(2, "All");

        ddl_grades6.DataTextField = "Grade";
        ddl_grades6.DataValueField = "GradeNumber";
        ddl_grades6.DataSource = gradesAll;
        ddl_grades6.DataBind();
        ddl_grades6.Items.Insert(0, "All Active");
        ddl_grades6.Items.Insert(1, "All Inactive");
        ddl_grades6.Items.Insert(2, "All");

        // The count is taken from the first list and reused for the others; this works because all
        // six were filled from the same tables in the same way. Inserting at that index appends to
        // the end.
        int indexNo = ddl_grades1.Items.Count;
        // "Adults" is offered only when the adult-grade query finds rows. Its value "Adults" is
        // what LoadStudents maps to grade "98".
        if (adultGrade.Rows.Count > 0)
        {
            ddl_grades1.Items.Insert(indexNo, "Adults");
            ddl_grades2.Items.Insert(indexNo, "Adults");
            ddl_grades3.Items.Insert(indexNo, "Adults");
            ddl_grades4.Items.Insert(indexNo, "Adults");
            ddl_grades5.Items.Insert(indexNo, "Adults");
            ddl_grades6.Items.Insert(indexNo, "Adults");
        }
    }
    /// <summary>
    /// Colours a grade filter by its selected option's text. Each item gets its own inline
    /// background style, and the closed dropdown's BackColor matches the chosen option. Anything
    /// other than the two active/inactive options, including "All", "Adults" and grade numbers,
    /// gets the third colour.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade, System.Web.UI.WebControls.DropDownList ddl_grades)
    {
        // Each call adds the style to every item. Because item attributes are not kept across
        // postbacks, handlers call this on each request to restore them.
        foreach (System.Web.UI.WebControls.ListItem li in ddl_grades.Items)
        {
            // These comparisons use the item text, which for the three inserted options is also
            // their value.
            if (li.Text == "All Active")
            {
                li.Attributes.Add("style", "background-color:#00FFFF");
            }
            else if (li.Text == "All Inactive")
            {
                li.Attributes.Add("style", "background-color:#FF6347");
            }
            else
            {
                li.Attributes.Add("style", "background-color:#FFFFFF");
            }
        }

        // Matched against the text passed in, which callers take from SelectedItem.Text; only "All
        // Active" and "All Inactive" get their own colour.
        switch (grade)
        {
            case "All Active":
                {
                    ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                    break;
                }
            case "All Inactive":
                {
                    ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                    break;
                }
            default:
                {
                    ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    break;
                }
        }
    }
}
