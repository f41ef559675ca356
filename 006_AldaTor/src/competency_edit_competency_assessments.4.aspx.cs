/*
 * Builds and fills the competency assessment pages: nested Repeaters for the two publish views, a
 * GridView whose cells are made in code from column names, and the save path for one student's
 * assessment result. The Repeater handlers walk DataRelations in order: categories to assignments,
 * assignments to benchmarks, benchmarks to results, and standards to benchmarks to results.
 * GridViewTemplate reads three Session values while making cells: "CompetencyAssessmentsDataTable"
 * for header text, "Competency_resultdefs" for dropdown items, and "CBGResultDisplay" for item
 * text, so all three must be set before the grid is bound. SaveAssessmentResult inserts or updates
 * one result row, then returns recalculated grade values along with the color and text of the
 * saved result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TelmeLio;
using BririVio;
using AldaTor;
using PrireTia;
using CommonHTML;
using GalmeNia;
using System.Web.UI.WebControls.WebParts;
using MelveTor;
using SendTextEmail;
using Telerik.Web.UI;
using System.Linq;
using System.Net.Mail;

public partial class competency_edit_competency_assessments : System.Web.UI.Page
{
    /// <summary>
    /// Binds each category's inner assignments Repeater to that category's child rows, then shows
    /// the score note only when the note label has text.
    /// </summary>
    protected void rpt_categories_publish_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no DataItem, so only Item and AlternatingItem
        // rows are handled; the cast below would fail on the others.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments_publish_w = ((Repeater)e.Item.FindControl("rpt_assignments_publish_w"));
            DataRowView rowView = ((DataRowView)e.Item.DataItem);
            // Needs a DataRelation named "StuRefNumCategoryID" on the DataSet behind the bound
            // rows; the child view holds only the rows related to this category row.
            DataView dataview = rowView.CreateChildView("StuRefNumCategoryID");
            rpt_assignments_publish_w.DataSource = dataview;
            rpt_assignments_publish_w.DataBind();

            //show/hide category score note
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            // ItemDataBound fires after the item's template bindings run, so the label already
            // holds its bound text here. Only an exact empty string hides the note; a single space
            // keeps it visible.
            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;

            }   
        }
    }

    /// <summary>
    /// Same steps as the "_w" category handler, but it fills the "rpt_assignments_publish_tp"
    /// Repeater.
    /// </summary>
    protected void rpt_categories_publish_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_assignments_publish_tp = ((Repeater)e.Item.FindControl("rpt_assignments_publish_tp"));
            DataRowView rowView = ((DataRowView)e.Item.DataItem);
            DataView dataview = rowView.CreateChildView("StuRefNumCategoryID");
            rpt_assignments_publish_tp.DataSource = dataview;
            rpt_assignments_publish_tp.DataBind();

            //show/hide category score note
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;

            }

        }
    }

    /// <summary>
    /// For each assignment row, sets the dropped marker, toggles the score note and, when there are
    /// any, binds the assignment's benchmarks through the "AssignmentsStandardsBenchmarks"
    /// relation.
    /// </summary>
    protected void rpt_assignments_publish_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // The label's bound text must be "True" or "False" (case-insensitive). Any other text,
            // including an empty string, makes Convert.ToBoolean throw FormatException.
            bool assignment_dropped = System.Convert.ToBoolean(lbl_assignment_dropped.Text);

            // The calculate option comes from a bound label and must parse as an integer,
            // otherwise Convert.ToInt32 throws.
            int calculate_option = System.Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);


            // Both flags were read above, so the non-short-circuit & changes nothing. Option 1
            // with a dropped assignment shows "(dropped)". Option 2 shows "(n/a)", so option 2
            // with true gives "(n/a)". Any other option leaves the label as the markup bound it.
            if (calculate_option == 1 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if (calculate_option == 2 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            //show/hide assignment score/assessment score note
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;

            }

            // The benchmarks Repeater is bound only when the relation returns at least one row;
            // with zero rows it stays unbound.
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                Repeater rpt_benchmarks_assignments = ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments"));
                DataRowView rowView = ((DataRowView)e.Item.DataItem);
                DataView dataview = rowView.CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks_assignments.DataSource = dataview;
                rpt_benchmarks_assignments.DataBind();
            }
        }
    }

    /// <summary>
    /// Same steps as the "_w" assignment handler, for the "tp" publish view.
    /// </summary>
    protected void rpt_assignments_publish_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool assignment_dropped = System.Convert.ToBoolean(lbl_assignment_dropped.Text);

            int calculate_option = System.Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);


            if (calculate_option == 1 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            if (calculate_option == 2 & assignment_dropped)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            //show/hide assignment score/assessment score note
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;

            }

            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                Repeater rpt_benchmarks_assignments = ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments"));
                DataRowView rowView = ((DataRowView)e.Item.DataItem);
                DataView dataview = rowView.CreateChildView("AssignmentsStandardsBenchmarks");
                rpt_benchmarks_assignments.DataSource = dataview;
                rpt_benchmarks_assignments.DataBind();
            }
        }
    }

    /// <summary>
    /// Binds each standard's benchmarks Repeater to the child rows of the "StandardsBenchmarks"
    /// relation.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_benchmarks = ((Repeater)e.Item.FindControl("rpt_benchmarks"));
            DataRowView rowView = ((DataRowView)e.Item.DataItem);
            DataView dataview = rowView.CreateChildView("StandardsBenchmarks");
            rpt_benchmarks.DataSource = dataview;
            rpt_benchmarks.DataBind();
        }
    }

    /// <summary>
    /// Binds each benchmark's results Repeater through the "BenchmarksResults" relation. This is
    /// the innermost level under standards.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_results = ((Repeater)e.Item.FindControl("rpt_results"));
            DataRowView rowView = ((DataRowView)e.Item.DataItem);
            DataView dataview = rowView.CreateChildView("BenchmarksResults");
            rpt_results.DataSource = dataview;
            rpt_results.DataBind();
        }
    }

    /// <summary>
    /// Binds each assignment benchmark's results through "AssignmentsBenchmarksResults" and turns
    /// on the calculated-result and calculation placeholders.
    /// </summary>
    protected void rpt_benchmarks_assignments_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_results_assignments = ((Repeater)e.Item.FindControl("rpt_results_assignments"));
            DataRowView rowView = ((DataRowView)e.Item.DataItem);
            DataView dataview = rowView.CreateChildView("AssignmentsBenchmarksResults");
            rpt_results_assignments.DataSource = dataview;
            rpt_results_assignments.DataBind();

            PlaceHolder ph_show_calculated_result = ((PlaceHolder)e.Item.FindControl("ph_show_calculated_result"));
            PlaceHolder ph_assessment_calculation = ((PlaceHolder)e.Item.FindControl("ph_assessment_calculation"));
            // Both placeholders are made visible for every data item, whether or not the child
            // view has rows.
            ph_show_calculated_result.Visible = true;
            ph_assessment_calculation.Visible = true;
        }
    }

    /// <summary>
    /// Flips the teacher's "HideInactiveStudentsCBG" preference, then rebuilds the assessment data.
    /// </summary>
    protected void lb_show_hide_inactive_students_OnClick(object sender, EventArgs e)
    {
        int teacherNumber = Gradebook.GetCurrentTeacherNum();
        // Adds one to the licensed fall year: lic_yearAsOfFall 19 gives 2020.
        // DoSaveAssessmentResult below uses the same field without the extra one.
        int yearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        // Pads the building number to three characters, so "7" becomes "007"; longer values are
        // left as they are.
        string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

       

        LinkButton b = (LinkButton)sender;
        // The button's own text holds the current state. "Show Inactive Students" means students
        // are hidden now, so the click saves false (do not hide) and swaps the text. Any other
        // text is treated as the opposite case.
        if (b.Text == "Show Inactive Students")
        {
            b.Text = "Hide Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudentsCBG", false, teacherNumber, building_number, yearAsOfFall);
        }
        else
        {
            b.Text = "Show Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudentsCBG", true, teacherNumber, building_number, yearAsOfFall);
        }
        // The publish info panel is hidden before the data is loaded again.
        this.ph_publish_info.Visible = false;
        


        // The preference is saved before LoadAssessments runs, and SaveLetterGrades is called
        // after it, in that order.
        LoadAssessments();
        SaveLetterGrades();
    }

    /// <summary>
    /// An ITemplate made once per grid column. It remembers the row type and column name, builds
    /// that cell's controls in InstantiateIn, and attaches DataBinding handlers that later read the
    /// same column from the row's DataItem.
    /// </summary>
    public class GridViewTemplate : ITemplate
    {
        //variables indicate the column names based on db, and the templateType
        //from the GridView control itself (header, user etc...)
        DataControlRowType templateType;
        string columnName;
        int columnNumber;

        //The constructor using these parameters from the GridView to set the values in these variables.
        public GridViewTemplate(DataControlRowType type, string colname, int column_number)
        {

            templateType = type;
            columnName = colname;
            columnNumber = column_number;

        }

        /*
         Contains the implemetation of ITemplate to Set the controls that go into each cell of the GridView based on the column name of that cell
        */
        public void InstantiateIn(Control container)
        {
            // Only Header and DataRow are handled; footer and other row types get an empty cell.
            switch (templateType)
            {
                case DataControlRowType.Header:

                    // Assessment header columns must contain "score_" and none of the excluded
                    // names. They are expected to look like
                    // "score_<course>X<section>Y<term>Z<assessment>". For example,
                    // "score_101X2Y3Z45" gives course 101, section 2, term 3 and assessment 45.
                    if (columnName != "StuRefNum" && columnName != "Points" && !columnName.Contains("note") && !(columnName.Contains("Percentage")) && columnName != "Locked" && columnName != "ResultColor" && columnName != "ResultValue" && (columnName.Contains("score_")))
                    {
                        string name = "";
                        string full_name = "";
                        string description = "";
                        string adate = "";
                        string StandardID = "";
                        string BenchmarkID = "";
                        DataTable dt = new DataTable();

                       



                        // The Session table must have been stored before the grid is built; if it
                        // is null, the Select call below throws.
                        DataTable ddt = (DataTable)HttpContext.Current.Session["CompetencyAssessmentsDataTable"];

                        int cidx = columnName.IndexOf("X");
                        int seidx = columnName.IndexOf("Y");
                        int gtidx = columnName.IndexOf("Z");

                        // Tracing "score_101X2Y3Z45": X is at 9, so the course starts at 6 with
                        // length 9-6=3, giving "101". Y is at 11, so the section is
                        // Substring(10,1) = "2". Z is at 13, so the term is Substring(12,1) = "3".
                        // The assessment is the rest from 14, giving "45".
                        var diffY = "score_".Length;
                        
                        var cidx1 = cidx + 1;
                        var diff1 = cidx - diffY;

                        // A missing marker gives IndexOf -1, which makes Substring throw. A
                        // non-digit part makes Convert.ToInt32 throw FormatException.
                        var cnum = System.Convert.ToInt32(columnName.Substring(diffY, diff1));

                        var seidx1 = cidx1;
                        var diff2 = seidx - seidx1;

                        var sectid = System.Convert.ToInt32(columnName.Substring(seidx1, diff2));

                        var gtidx1 = seidx + 1;
                        var diff3 = gtidx - gtidx1;
                        var asgrading = System.Convert.ToInt32(columnName.Substring(gtidx1, diff3));

                        var aidx1 = gtidx + 1;
                        var aID = System.Convert.ToInt32(columnName.Substring(aidx1, columnName.Length - aidx1));

                        DataRow[] foundRows;
                        // AssessmentID is compared as a quoted string, while the other keys are
                        // numbers. Only the first matching row is used. With no match, the name,
                        // description and date stay empty and the header shows blanks.
                        foundRows = ddt.Select("CourseNumber = " + cnum.ToString() + " AND SectionID = " + sectid.ToString() +"  AND GradeTermCode = "+ asgrading.ToString() + " AND AssessmentID = '" + aID.ToString() + "'");

                        if (foundRows.Length > 0)
                        {
                            name = foundRows[0]["Name"].ToString();
                            full_name = foundRows[0]["Name"].ToString();
                            description = foundRows[0]["AssessmentDesc"].ToString();
                            adate = foundRows[0]["AssessmentDate"].ToString();
                            StandardID = foundRows[0]["StandardID"].ToString();
                            BenchmarkID = foundRows[0]["BenchmarkID"].ToString();
                        }

                        Literal l = new Literal();
                        
                        // Only the display text is cut to 20 characters: a 25-character name shows
                        // its first 20. full_name keeps the whole name for the edit call.
                        if (name.Length > 20)
                        {
                            name = name.Substring(0, 20);
                        }

                        // Builds a client call to EditAssessmentDesc with nine single-quoted
                        // arguments. Only the description goes through StringCleaner; the other
                        // arguments are inserted as they are.
                        string url = "EditAssessmentDesc('" + cnum.ToString() + "', '" + sectid.ToString() + "', '" + asgrading.ToString() + "', '" + StandardID + "', '" + BenchmarkID + "', '" + aID.ToString() + "', '" + full_name + "', '" + GalmeNia.Common_thread_safe.StringCleaner(description) + "', '" + adate + "')";

                       
                        // Double-clicking the header div runs that call. The header shows the
                        // short name, the description and the date on separate lines.
                        l.Text = "<b><div ondblclick=\"" + url + "\"> <font size='1' color='#0000FF' title='Double-click to change Assessment Info'>" + name + "<br>" + description + "<br>" + adate + "</font></div></b>";

                        container.Controls.Add(l);
                    }
                    // The Student and Grade headers are fixed text; the Grade column's header
                    // reads "Result".
                    if (columnName == "Student")
                    {
                   
                        Literal l = new Literal();
                        l.Text = "<b><font size='1'>Student</font></b>";

                        container.Controls.Add(l);
                    }
                    if (columnName == "Grade")
                    {

                        Literal l = new Literal();
                        l.Text = "<b><font size='1'>Result</font></b>";

                        container.Controls.Add(l);
                    }

                    // The lock image is the only header content for the Locked column, because the
                    // assessment header condition above excludes "Locked".
                    if (columnName == "Locked")
                    {
                        System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
                        img.ID = "img_lock";
                       
                        img.ImageUrl = "~/images/lock.jpg";
                        
                        container.Controls.Add(img);
                    }
                    
                    break;
                case DataControlRowType.DataRow:
                    
                    //Setting the GridView control itself into the Container control of ITemplate with databinding.
                    if (columnName == "StuRefNum") //Template for the StudentReferenceNumber. This is hidden.
                    {
                        // Visible stays true so the label is still rendered into the page; the
                        // inline display:none only hides it from view.
                        Label lbl = new Label();
                        lbl.ID = "lbl_sturefnum";
                        lbl.Visible = true;
                        lbl.Attributes.Add("style", "display:none");
                        lbl.DataBinding += new EventHandler(StuRefNum_DataBinding);
                        container.Controls.Add(lbl);
                    }
                    if (columnName == "Student")
                    {
                        Label lbl = new Label();
                        lbl.ID = "lb_student_name";
                        lbl.CssClass = "label";
                        lbl.Font.Size = 7;
                        lbl.DataBinding += new EventHandler(Student_DataBinding);
                        container.Controls.Add(lbl);
                        
                    }
                    // Every column not in this exclusion list gets a result dropdown, including
                    // any name that does not contain "score_". This list differs from the header
                    // test above.
                    if (columnName != "StuRefNum" && columnName != "Student" && columnName != "PercentageDisplay" && columnName != "Percentage" && columnName != "Grade" && columnName != "Locked" && columnName != "Points" && !columnName.Contains("note") && columnName != "ResultColor" && columnName != "ResultValue")
                    {
                        DropDownList ddl = new DropDownList();
                        // The ID is taken from the column name, for example
                        // "txt_score_101X2Y3Z45".
                        ddl.ID = "txt_" + columnName;
                        ddl.Font.Size = 7;
                        // With view state off, the items and selection are not restored on
                        // postback, so the grid has to be built and bound again to show them.
                        ddl.EnableViewState = false;
                        ddl.Width = 40;
                        ddl.Attributes.Add("onchange", "SaveAssessmentResult(this,'" + ddl.ClientID.ToString() + "');");
                        // The first item has value "0" and shows a blank, white entry meaning no
                        // result. DoSaveAssessmentResult treats result ID 0 the same way,
                        // returning white with empty text.
                        ListItem item = new ListItem();
                        item.Value = "0";       
                        item.Text = "";
                        item.Attributes.Add("style", "background-color:" + "white");
                        
                        ddl.Items.Add(item);
                        // The result definitions table must have ID, Value, Name and ResultColor
                        // columns. Each row becomes one item, with the row's ID as the item value.
                        DataTable dt = (DataTable)HttpContext.Current.Session["Competency_resultdefs"];
                        foreach (DataRow row in dt.Rows)
                        { 
                          item = new ListItem();


                            item.Value = row["ID"].ToString();
                            // A display setting of 0 shows Value, 1 shows Name, and 2 shows
                            // nothing so that only the color remains. A null Session value
                            // converts to 0. Any other number leaves Text unset.
                            switch (System.Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]))
                            {
                                case 0:
                                item.Text = row["Value"].ToString();
                                    break;
                                case 1:
                                item.Text = row["Name"].ToString();
                                    break;
                                case 2:
                                item.Text = "";
                                    break;
                          }
                          
                            // The text color is set to the same value as the background color, so
                            // the item appears as a solid block of the result color.
                            item.Attributes.Add("style", "background-color:" + row["ResultColor"].ToString() + "; color:" + row["ResultColor"].ToString());
                            
                            ddl.Items.Add(item);
                        }

                        // Each result dropdown gets a companion asterisk label, rendered but
                        // hidden, with the ID "lbl_asterisk_" followed by the column name.
                        Label lbl = new Label();
                        lbl.ID = "lbl_asterisk_" + columnName;
                        lbl.CssClass = "data";
                        lbl.Text = "*";  
                        lbl.Visible = true;
                        lbl.Attributes.Add("style", "display:none");

                        // When the grid binds, the handler sets SelectedValue from the row. The
                        // stored value must be "0" or one of the result IDs.
                        ddl.DataBinding += new EventHandler(txt_score_DataBinding);

                        
                        container.Controls.Add(ddl);
                        container.Controls.Add(lbl);
                       
                    }
                    // PercentageDisplay is shown in a disabled, bold text box, so the user cannot
                    // edit it.
                    if (columnName == "PercentageDisplay")
                    {
                        

                        TextBox txt = new TextBox();
                        txt.CssClass = "textbox";
                        txt.Font.Size = 7;
                        txt.Columns = 5;
                        txt.Enabled = false;
                        txt.Font.Bold = true;
                        txt.ID = "txt_percentage";
                        txt.BackColor = System.Drawing.Color.White;
                        txt.DataBinding += new EventHandler(Percentage_DataBinding);
                        container.Controls.Add(txt);
                    }
                    if (columnName == "Grade")
                    {
                    // Built the same way as the score dropdown, but with a fixed ID and no
                    // onchange script, so changing it does not call SaveAssessmentResult.
                    DropDownList ddl2 = new DropDownList();
                    ddl2.Font.Size = 7;
                    ddl2.EnableViewState = false;
                    ddl2.Width = 40;
                    ddl2.ID = "ddl_score_grade";
                    ListItem item2 = new ListItem();
                    item2.Value = "0";
                    item2.Text = "";
                    item2.Attributes.Add("style", "background-color:" + "white");
                    ddl2.Items.Add(item2);
                    DataTable dt2 = (DataTable)HttpContext.Current.Session["Competency_resultdefs"];
                    foreach (DataRow row in dt2.Rows)
                    {
                        item2 = new ListItem();

                       
                        item2.Value = row["ID"].ToString();
                        switch (System.Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]))
                        {
                            case 0:
                                item2.Text = row["Value"].ToString();
                                break;
                            case 1:
                                item2.Text = row["Name"].ToString();
                                break;
                            case 2:
                                item2.Text = "";
                                break;
                        }
                      
                        item2.Attributes.Add("style", "background-color:" + row["ResultColor"].ToString() + "; color:" + row["ResultColor"].ToString());
                        
                        ddl2.Items.Add(item2);
                    }
                        // DataBind runs before the DataBinding handler is attached, so
                        // GradeDDL_DataBinding does not run for this call; it runs when the grid
                        // row binds later.
                        ddl2.DataValueField = "ID";
                        ddl2.DataTextField = "Name";
                        ddl2.DataBind();
                        ddl2.DataBinding += new EventHandler(GradeDDL_DataBinding);
                        container.Controls.Add(ddl2);
                    }
                    if (columnName == "Locked")
                    {
                        // Its checked state comes from the Locked column when the grid binds.
                        CheckBox cb = new CheckBox();
                        cb.ID = "cb_grade_locked";
                        
                        cb.CssClass = "checkbox_gv";
                        cb.Font.Size = 7;
                        cb.DataBinding += new EventHandler(GradeLocked_DataBinding);
                        container.Controls.Add(cb);
                    }

                    // Any data column whose name contains "note" gets a hidden field named "hdn_"
                    // plus the column name. Such columns get no header content.
                    if (columnName.Contains("note"))
                    {
                        HiddenField hdn = new HiddenField();
                        hdn.ID = "hdn_" + columnName;

                        hdn.DataBinding += new EventHandler(hdn_score_note_DataBinding);
                        container.Controls.Add(hdn);
                    }
                    break;
            }
        }

        #region Event Functions

        private void Image_DataBinding(object sender, EventArgs e)
        {

        }

        //Event triggered when the student name is databinded into the Label Control
        private void Student_DataBinding(object sender, EventArgs e)
        {
     
            // Each handler casts NamingContainer to GridViewRow, so these controls must sit
            // directly in a GridView cell. A DBNull value turns into an empty string through
            // ToString.
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        //Event triggered when the sturefnum is databinded into the Label Control
        private void StuRefNum_DataBinding(object sender, EventArgs e)
        {
            // Uses the same Eval-by-column-name lookup as the student name, writing the reference
            // number into the hidden label.
            Label l = (Label)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            //Setting the StuRefNum value into this Label
            l.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        private void txt_score_DataBinding(object sender, EventArgs e)
        {

            // A DBNull value becomes "", which matches no item, because the blank item's value is
            // "0". Setting a value that matches no item throws ArgumentOutOfRangeException during
            // binding.
            DropDownList l = (DropDownList)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.SelectedValue = DataBinder.Eval(row.DataItem, columnName).ToString();
        }
        private void hdn_score_note_DataBinding(object sender, EventArgs e)
        {
            HiddenField l = (HiddenField)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;

            // Copies the column's value into the hidden field, with DBNull becoming an empty
            // string.
            l.Value = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        //Event triggered when the percentage is databinded into the TextBox Control
        private void Percentage_DataBinding(object sender, EventArgs e)
        {
            // Fills the read-only percentage text box with the column value.
            TextBox tb = (TextBox)sender;
            GridViewRow row = (GridViewRow)tb.NamingContainer;
            tb.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        //Event triggered when the grade is databinded into the DropDownList Control
        private void GradeDDL_DataBinding(object sender, EventArgs e)
        {
            // The bound grade must match one of the dropdown's item values, the same rule as for
            // the score dropdowns.
            DropDownList l = (DropDownList)sender;
            GridViewRow row = (GridViewRow)l.NamingContainer;
            l.SelectedValue  = DataBinder.Eval(row.DataItem, columnName).ToString();
        }

        //Event triggered when the locked is databinded into the Checkbox Control
        private void GradeLocked_DataBinding(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            GridViewRow row = (GridViewRow)chk.NamingContainer;
            // The Locked value must convert to a Boolean; DBNull makes Convert.ToBoolean throw
            // InvalidCastException.
            chk.Checked = System.Convert.ToBoolean(DataBinder.Eval(row.DataItem, columnName));
        }

        
        #endregion
    }

    public class ReturnSavedStandBench
    {
        /// <summary>
        /// A plain holder with three public string fields: a color, a message and a StuRefNum.
        /// </summary>
        public string color;
        public string message;

        public string StuRefNum;
    }

    public class SaveAssessmentResult : CalculateGrades
    {
        /// <summary>
        /// Saves one result, then on success turns every row of DoCalculate's table into a result
        /// object. Each object carries the recalculated percent, grade, lock, calculated color and
        /// text, plus the color and text of the result just saved. On failure it returns a one-item
        /// list with saved set to "False".
        /// </summary>
        public List<SaveAssessmentResult> FetchSaveAssessmentResult(int course_number, int course_section_id, int grade_term_code, string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id, string assessment_id, long StuRefNum, int result_id)
        {
            List<SaveAssessmentResult> return_results = new List<SaveAssessmentResult>();


            string result_color_out = "";
            string result_text_out = "";

            if (DoSaveAssessmentResult(course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id, assessment_id, StuRefNum, result_id, out result_color_out, out result_text_out))
            {
                string result_def_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
                // DoCalculate's table must have PercentageDisplay, Grade, Locked, ResultColor and
                // ResultText columns. If it has zero rows, the list is empty and has no "saved"
                // marker.
                return_results = DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, subject_area_id, standard_id, benchmark_group_id, benchmark_id).Rows.Cast<DataRow>().Select(_ => new SaveAssessmentResult
                      {
                          percent = _["PercentageDisplay"].ToString(),
                          grade = _["Grade"].ToString(),
                          locked = _["Locked"].ToString(),
                          calculated_result_color= _["ResultColor"].ToString(),
                          assessment_result_color = result_color_out,
                          calculated_result_text = _["ResultText"].ToString(),
                          assessment_result_text = result_text_out
                      }).ToList();

            }
            else
            {
                return_results.Add(new SaveAssessmentResult
                {
                    saved = "False"
                });

            }
        

        return return_results;
    }

    /// <summary>
    /// Writes one student's result for one assessment and reports it through out parameters. It
    /// finds the course section's teacher, checks whether a matching row exists, and then either
    /// updates ResultID or inserts a new row in a single transaction call. If that succeeds, it
    /// looks up the color and display text for the saved result ID.
    /// </summary>
    protected bool DoSaveAssessmentResult(int course_number, int course_section_id, int grade_term_code, string SubjectAreaID, string StandardID, string BenchmarkGroupID, string BenchmarkID, string AssessmentID, long StuRefNum, int result_id, out string result_color_out, out string result_text_out)
    {
        string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
             string benchmark_results_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string TeacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string result_def_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        // The string IDs go through StringCleaner before being placed inside quoted SQL literals.
        // The numeric keys are ints or a long and are written as digits.
        string subjectarea_id_searchstring = Common_thread_safe.StringCleaner(SubjectAreaID);
        string standard_id_searchstring = Common_thread_safe.StringCleaner(StandardID);
        string benchmarkgroup_id_searchstring = Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string benchmark_id_searchstring = Common_thread_safe.StringCleaner(BenchmarkID);
        string assessment_id_searchstring = Common_thread_safe.StringCleaner(AssessmentID);

        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
        // Rows[0] assumes the teacher exists; if no row matches, this throws. The cleaned name is
        // used only by the INSERT statements.
        string teacher_name = Common_thread_safe.StringCleaner(System.Convert.ToString(DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + TeacherTable + " WHERE TeacherNumber = " + teacher_number + ";").Rows[0]["Teacher"].ToString()));
        string sqlcommand = "";
        string sqlparamstring = "";
        // No extra year is added here: lic_yearAsOfFall 19 gives 2019, which uses the term-keyed
        // statements.
        int yearasoffall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        string check_if_sturesult_exists_sql = "";

            // From 2019 on, GradeTermCode is part of the row key. For earlier years it is left
            // out, so one row covers the assessment in every term.
            if (yearasoffall >= 2019)
            {
                check_if_sturesult_exists_sql = "SELECT * FROM " + table_name + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + subjectarea_id_searchstring + "' AND StandardID = '" + standard_id_searchstring + "' AND BenchmarkGroupID = '" + benchmarkgroup_id_searchstring + "' AND BenchmarkID = '" + benchmark_id_searchstring + "' AND AssessmentID = '" + assessment_id_searchstring + "' AND StuRefNum = " + StuRefNum + ";";
            }
            else
            {
                check_if_sturesult_exists_sql = "SELECT * FROM " + table_name + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND SubjectAreaID = '" + subjectarea_id_searchstring + "' AND StandardID = '" + standard_id_searchstring + "' AND BenchmarkGroupID = '" + benchmarkgroup_id_searchstring + "' AND BenchmarkID = '" + benchmark_id_searchstring + "' AND AssessmentID = '" + assessment_id_searchstring + "' AND StuRefNum = " + StuRefNum + ";";
            }
           

            // If any matching row exists, the matching rows are updated; otherwise a new row is
            // inserted. Both follow the same year rule for the term.
            if (DataAccess.RunSqlQuerywithDataTable(check_if_sturesult_exists_sql).Rows.Count > 0)
        {
            if(yearasoffall >= 2019)
            {
                sqlparamstring = sqlparamstring + "UPDATE " + table_name + " SET ResultID = " + result_id + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND GradeTermCode = " + grade_term_code + " AND SubjectAreaID = '" + subjectarea_id_searchstring + "' AND StandardID = '" + standard_id_searchstring + "' AND BenchmarkGroupID = '" + benchmarkgroup_id_searchstring + "' AND BenchmarkID = '" + benchmark_id_searchstring + "' AND AssessmentID = '" + assessment_id_searchstring + "' AND StuRefNum = " + StuRefNum + ";";
            }
            else {
                sqlparamstring = sqlparamstring + "UPDATE " + table_name + " SET ResultID = " + result_id + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND TeacherNumber = " + teacher_number + " AND SubjectAreaID = '" + subjectarea_id_searchstring + "' AND StandardID = '" + standard_id_searchstring + "' AND BenchmarkGroupID = '" + benchmarkgroup_id_searchstring + "' AND BenchmarkID = '" + benchmark_id_searchstring + "' AND AssessmentID = '" + assessment_id_searchstring + "' AND StuRefNum = " + StuRefNum + ";";
            }
        }
        else 
        {
                if (yearasoffall >= 2019)
                {
                    sqlcommand = sqlcommand + "INSERT INTO " + table_name + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) VALUES (" + course_number + ", " + course_section_id + ", " + grade_term_code + ",'" + subjectarea_id_searchstring + "', '" + standard_id_searchstring + "', '" + benchmarkgroup_id_searchstring + "', '" + benchmark_id_searchstring + "', '" + assessment_id_searchstring + "', " + teacher_number + ", '" + teacher_name + "', " + StuRefNum + ",  " + result_id + " );";

                }
                else
                {
                    sqlcommand = sqlcommand + "INSERT INTO " + table_name + " (CourseNumber, SectionID, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ResultID) VALUES (" + course_number + ", " + course_section_id + ",'" + subjectarea_id_searchstring + "', '" + standard_id_searchstring + "', '" + benchmarkgroup_id_searchstring + "', '" + benchmark_id_searchstring + "', '" + assessment_id_searchstring + "', " + teacher_number + ", '" + teacher_name + "', " + StuRefNum + ",  " + result_id + " );";

                }

        }

        int x = 0;

        // Both branches above fill one of the two strings, so the combined statement runs once.
        if (sqlparamstring != "" || sqlcommand != "")
        {
            // An integer result greater than zero from the transaction call counts as success; any
            // other value takes the failure path.
            x = DataAccess.RunNonQueryTransaction(sqlparamstring + sqlcommand);
        }


        if (x > 0)
        {
            // Result ID 0 is the blank dropdown item, so it gets white with empty text and no
            // lookup.
            if (result_id != 0)
            {
                string sqlstring2 = "";
                    if (yearasoffall >= 2019)
                    {
                        // The definition is found by ID within the course section, and also within
                        // the term for 2019 and later. Rows[0] throws if the ID has no definition.
                        sqlstring2 = "SELECT ID , ResultColor , Name AS ResultName , Value AS ResultValue FROM " + result_def_table_name + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND ID = " + result_id + " ORDER BY ID;";

                    }
                    else
                    {
                        sqlstring2 = "SELECT ID , ResultColor , Name AS ResultName , Value AS ResultValue FROM " + result_def_table_name + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id  + " AND ID = " + result_id + " ORDER BY ID;";

                    }
                    
                DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sqlstring2);
                result_color_out = dt2.Rows[0]["ResultColor"].ToString();
                // Uses the same display rule as the dropdown items, so the returned text matches
                // the item text. A null Session value gives 0 (Value), and any unknown setting
                // gives an empty string.
                switch (System.Convert.ToInt32(HttpContext.Current.Session["CBGResultDisplay"]))
                {
                    case 0:
                        result_text_out = dt2.Rows[0]["ResultValue"].ToString();
                        break;
                    case 1:
                        result_text_out = dt2.Rows[0]["ResultName"].ToString();
                        break;
                    case 2:
                        result_text_out = "";
                        break;
                    default:
                        result_text_out = "";
                        break;
                }
                    
            }
            else
            {
                result_color_out = "#FFFFFF";
                result_text_out = "";
            }
            return true;
        }
        else
        {
            // On failure the outputs are still set to white and empty text. The false return makes
            // FetchSaveAssessmentResult return saved = "False".
            result_color_out = "#FFFFFF";
            result_text_out = "";
            return false;
        }

    }
    }
}
