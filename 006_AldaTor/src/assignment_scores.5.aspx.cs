/*
 * Fills nested repeaters for three category lists (suffixes w, tp and lr), then exposes static
 * page methods that client script calls to save data. Each category row binds its assignments
 * through the "CategoryID" data relation, and each assignment row binds its benchmarks through the
 * "AssignmentsStandardsBenchmarks" relation, so the bound data must be views over a DataSet that
 * defines both relations. The item-bound handlers also turn raw label values into display markers:
 * a non-empty score note gets an asterisk and its placeholder shown, and dropped assignments get
 * "(dropped)" or "(n/a)". The static methods each build a fresh helper object and return its list,
 * without touching page controls.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    #region Data Bound Functions

    /// <summary>
    /// The item-type test skips header, footer and separator items, whose DataItem is not a
    /// DataRowView. For each category row, CreateChildView follows the "CategoryID" relation and
    /// yields only the assignment rows linked to that category. The nested repeater is bound here,
    /// so its own ItemDataBound handler runs once per assignment while this category item is being
    /// built.
    /// </summary>
    protected void rpt_categories_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptAssignments = (Repeater)e.Item.FindControl("rpt_assignments_w");

            // Get the related assignments of the current row of the category table.
            DataView dvRelatedAssignments = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID"); 
            rptAssignments.DataSource = dvRelatedAssignments;
            rptAssignments.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            // The note label arrives already bound from markup. An empty note hides its
            // placeholder, and any other text is prefixed, so "late" renders as "*late". Only the
            // exact empty string hides it, so a note of spaces still shows as "* ".
            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                ph_score_note.Visible = true;
                lbl_score_note.Text = "*" + lbl_score_note.Text;
            }
        }
    }

    /// <summary>
    /// Same steps as the w category handler, but binds the "rpt_assignments_tp" repeater, so the tp
    /// assignment handler fires for each child row.
    /// </summary>
    protected void rpt_categories_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptAssignments = (Repeater)e.Item.FindControl("rpt_assignments_tp");

            // Get the related assignments of the current row of the category table.
            DataView dvRelatedAssignments = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID"); 
            rptAssignments.DataSource = dvRelatedAssignments;
            rptAssignments.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                ph_score_note.Visible = true;
                lbl_score_note.Text = "*" + lbl_score_note.Text;
            }
        }
    }

    /// <summary>
    /// Same steps as the w category handler, but binds "rpt_assignments_lr". The lr assignment
    /// handler below does no dropped-marker work.
    /// </summary>
    protected void rpt_categories_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptAssignments = (Repeater)e.Item.FindControl("rpt_assignments_lr");

            // Get the related assignments of the current row of the category table.
            DataView dvRelatedAssignments = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");
            rptAssignments.DataSource = dvRelatedAssignments;
            rptAssignments.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                ph_score_note.Visible = true;
                lbl_score_note.Text = "*" + lbl_score_note.Text;
            }
        }
    }

    /// <summary>
    /// Both hidden labels must hold convertible text. Convert.ToBoolean accepts "True" or "False"
    /// in any letter case, and Convert.ToInt32 needs an integer string; any other text, including
    /// an empty label, throws and stops the binding.
    /// </summary>
    protected void rpt_assignments_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool isDropped = Convert.ToBoolean(lbl_assignment_dropped.Text);

            int lbl_calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            // The markers replace the raw boolean text only when the row is dropped. With option 1
            // and "True", the label shows "(dropped)"; with option 2 and "True", it shows "(n/a)".
            // With any other option, or "False", the label keeps its bound text and the visibility
            // set in markup.
            if (lbl_calculate_option == 1 && isDropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)"; 
            }
                
            if (lbl_calculate_option == 2 && isDropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";  
            }     

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            // The note is formatted like the category note, but the text is prefixed before the
            // placeholder is shown; the order has no effect on the output.
            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                lbl_score_note.Text = "*" + lbl_score_note.Text;
                ph_score_note.Visible = true;
            }

            // The benchmarks repeater is bound only when the relation yields at least one row, so
            // an assignment with no benchmarks leaves that repeater unbound and empty. The child
            // view is created once for the count and again for the DataSource.
            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();
            }
        }
    }

    /// <summary>
    /// Matches the w assignment handler step for step, including the option 1 and option 2 dropped
    /// markers, for the tp list.
    /// </summary>
    protected void rpt_assignments_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool isDropped = Convert.ToBoolean(lbl_assignment_dropped.Text);

            int lbl_calculate_option = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            if (lbl_calculate_option == 1 && isDropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }

            if (lbl_calculate_option == 2 && isDropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }

            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                lbl_score_note.Text = "*" + lbl_score_note.Text;
                ph_score_note.Visible = true;
            }

            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();
            }
        }
    }

    /// <summary>
    /// Unlike the w and tp assignment handlers, this one reads neither lbl_assignment_dropped nor
    /// lbl_calculate_option. Lr rows therefore never get a dropped marker, and neither label has to
    /// hold convertible text.
    /// </summary>
    protected void rpt_assignments_lr_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            Label lbl_score_note = (Label)e.Item.FindControl("lbl_score_note");

            if (lbl_score_note.Text == "")
                ph_score_note.Visible = false;
            else
            {
                lbl_score_note.Text = "*" + lbl_score_note.Text;
                ph_score_note.Visible = true;
            }

            if (((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks").Count > 0)
            {
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("AssignmentsStandardsBenchmarks");
                ((Repeater)e.Item.FindControl("rpt_benchmarks_assignments")).DataBind();
            }
        }
    }

    #endregion
    #region Control Events

    /// <summary>
    /// Saving depends on vs_DoSave; when it is false, the click returns without calling SaveScores.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        //Save scores?
        if (vs_DoSave)
        {
            SaveScores();
        }
    }

    #endregion
    /// <summary>
    /// WebMethod(true) turns on session state for this static page method. Being static, it cannot
    /// reach page controls or instance fields, so every value comes from the client arguments.
    /// These are passed unchanged to a new SaveScore, including the score and midterm date as raw
    /// strings, and its list is returned to the caller.
    /// </summary>
    [WebMethod(true)]
    public static List<SaveScore> FetchSaveScore(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string grade_term, string midterm_date, string theScore)
    {
        SaveScore save = new SaveScore();
        return save.FetchSaveScore(StuRefNum, assignScoreTextBox, course_number, course_section_id, grade_term_code, grade_term, midterm_date, theScore);
    }

    /// <summary>
    /// Forwards the course, section and term values to a new Current_To_Midterm and returns its
    /// FetchMidTermDate list; nothing else is passed in.
    /// </summary>
    [WebMethod(true)]
    public static List<Current_To_Midterm> FetchMidTermDate(int course_number, int course_section_id, string grade_term, int grade_term_code)
    {
        Current_To_Midterm save = new Current_To_Midterm();
        return save.FetchMidTermDate(course_number, course_section_id, grade_term, grade_term_code);
    }

    /// <summary>
    /// Passes set_midterm_date_all_courses through to Curent_Midterm.FetchSetMidTerm along with the
    /// student and course keys; any handling of that flag happens there.
    /// </summary>
    [WebMethod(true)]
    public static List<Curent_Midterm> FetchSetMidTerm(long StuRefNum, int course_number, int course_section_id, string grade_term, string midterm_date, int grade_term_code, bool set_midterm_date_all_courses)
    {
        Curent_Midterm save = new Curent_Midterm();
        return save.FetchSetMidTerm(StuRefNum, course_number, course_section_id, grade_term, midterm_date, grade_term_code, set_midterm_date_all_courses);
    }

    /// <summary>
    /// Saves one student's note through a new SaveScoreNote. The assignment is identified by the
    /// assignScoreTextBox string the client sends.
    /// </summary>
    [WebMethod(true)]
    public static List<SaveScoreNote> FetchSaveStudentNote(long StuRefNum, string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScoreNote)
    {
        SaveScoreNote save = new SaveScoreNote();
        return save.FetchSaveStudentNote(StuRefNum, assignScoreTextBox, course_number, course_section_id, grade_term_code, theScoreNote);
    }

    /// <summary>
    /// Takes no student number, unlike the single-note method, and hands one note text to
    /// SaveAllScoreNotes for the given assignment, course, section and term.
    /// </summary>
    [WebMethod(true)]
    public static List<SaveAllScoreNotes> FetchSaveAllStudentsNotes(string assignScoreTextBox, int course_number, int course_section_id, int grade_term_code, string theScoreNote)
    {
        SaveAllScoreNotes save = new SaveAllScoreNotes();
        return save.FetchSaveAllStudentsNotes(assignScoreTextBox, course_number, course_section_id, grade_term_code, theScoreNote);
    }

    /// <summary>
    /// is_grade_lockedChk arrives as an int, not a bool, and is forwarded with grade_number and the
    /// term values to SaveGradeLock unchanged.
    /// </summary>
    [WebMethod(true)]
    public static List<SaveGradeLock> FetchSaveLetterGradeLock(long StuRefNum, int course_number, int course_section_id, int grade_term_code, int grade_number, string grade_term, string midterm_date, int is_grade_lockedChk)
    {
        SaveGradeLock save = new SaveGradeLock();
        return save.FetchSaveLetterGradeLock(StuRefNum, course_number, course_section_id, grade_term_code, grade_number, grade_term, midterm_date, is_grade_lockedChk);
    }
   
      
}
