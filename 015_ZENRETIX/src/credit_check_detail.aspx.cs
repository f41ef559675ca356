using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class credit_check_detail : System.Web.UI.Page
{
    public bool WarningHasBeenDisplayed
    {
        get
        {
            if (ViewState["WarningHasBeenDisplayed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["WarningHasBeenDisplayed"];
            }
        }
        set
        {
            ViewState["WarningHasBeenDisplayed"] = value;
        }
    }
    private string credReqSubAreasTable = "creditrequirements_subjectareas";

    private string _stuRefNum;
    private string _subjID;
    private string _subGroupNum;
    private string _gradYear;

    private double _totCredEarned;
    private double _totElectiveCreditsEarned;
    private double _totElectiveCreditsPending;
    private double _totCredOverallDeficient;
    private double _totCredSubjectAreaDeficiencies;
    private double _totCredPending;
    private double _subGroupTotalCredEarned;
    private double _subGroupTotalCredDeficient;
    private double _subGroupTotalCredPending;
    private double _baseCred;

    private string studentsTable;
    private string transBaseTable;

    private DataTable _dtCompleted = new DataTable();
    private DataTable _dtPending = new DataTable();
    private DataTable _dtSubgroups = new DataTable();
    private DataTable _dtSubjectAreas = new DataTable();
    private DataTable _dtGraduationYearsCredits = new DataTable();
    private DataTable _dtElectives = new DataTable();
    private DataTable _dtElectivesPending = new DataTable();
    private DataTable _dtNonCredit = new DataTable();
    private DataTable _dtSubjectAreasMaster = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");

        if (!IsPostBack)
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_indistrict.Visible = true;
                pnl_notindistrict.Visible = false;
                // On the district login only the in-district panel is set up and the rest of the
                // first-load setup is skipped.
                return;
            }
            else
            {
                pnl_indistrict.Visible = false;   
                pnl_notindistrict.Visible = true;
            }

            WarningHasBeenDisplayed = false;

            //This function is executed only when the page_load is executed for the first time, not on 
            //subsequent postbacks
            CurrentUserSettings.GetCurrentUserPriv(03);

            string search_box = txt_find.ClientID.ToString();
            string list_box = lbox_student_names.ClientID.ToString();

            //Enables auto find in the listbox
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + search_box + "' , '" + list_box + "');");

            //Default radio button for selection
            rbl_select.SelectedValue = "G";

            // This is the same preference key that btn_search_OnClick saves, so the checkbox
            // starts with the user's last choice.
            chk_reqMetAsElective.Checked = PrireTia.Common.LoadPreference("CredChkDetail_MoveExtraToElectives", false);

            btn_printA.Enabled = false;
            LoadSelect();
        }
    }

    /// <summary>
    /// Method to Load the Student Names so the Guidance Rep can select them to 
    /// view the credit check details 
    /// NOTE: Only Using the StudentID and the Full Name Since we just want the 
    ///       names and the StudentID to load the results for that
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        DataTable dtStudents = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);

        //Loading the Student Listbox
        lbox_student_names.DataSource = dtStudents;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Method to load the Grade list so the Guidance Rep can select Grade 
    /// levels between 2 values
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtGrade = NorleTro.Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dtGrade;
        ddl_grade_from.DataBind();
        // From defaults to the first grade and To to the last, so the whole range is selected.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dtGrade;
        ddl_grade_to.DataBind();
        //Selects the last grade in the list
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count) - 1;
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Creates a temp list box to store the items and their associated values
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;

        //Adds the selected items and their associated values into the other list box
        lbox_student_sub.Items.Add(li);
        // The selection is carried in the listbox items and their view state, and GetSQLFilter
        // reads it from there.
        lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Creates a temp list box to store the items and their associated values
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;

        //Remove was the easiest way to take out the items and their associated values
        lbox_student_sub.Items.Remove(li);
    }

    protected void LoadSelect()
    {
        string select = rbl_select.SelectedValue.ToString();

        switch (select)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Switching to "R" clears earlier picks and reloads the names.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                break;
        }
    }

    /// <summary>
    /// This method loads the master repeater
    /// </summary>
    protected void LoadMasterRepeater()
    {
        //Get all of the students based on the user selection
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(GetMasterSQLQuery());

        foreach (DataRow student in dt_students.Rows)
        {
            // GradYear is first selected as a copy of Grade in the query and then replaced here by
            // the computed year. Every later lookup matches on that computed value.
            student["GradYear"] = PrireTia.Common.CalculateGraduationYear(Convert.ToInt32(student["Grade"]));
        }

        // Students whose graduation year has no rows in the requirement table are dropped before
        // binding, because every per-student lookup keys on that year.
        RemoveStudentsMissingGradCreditRequirements(dt_students);

        rptMaster.DataSource = dt_students;
        rptMaster.DataBind();

        update_panel_report.Update();
    }

    protected void RemoveStudentsMissingGradCreditRequirements(DataTable dt_students)
    {
        //Based on this students list, ensure that grad credit fields are set
        DataTable dt_graduationYears = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GraduationYear FROM " + credReqSubAreasTable + " GROUP BY GraduationYear ORDER BY GraduationYear ASC;");
        short grad_year;
        short i, j;
        short num_missing = 0;

        // Delete only marks the row and keeps it in Rows until AcceptChanges, so indexing with i
        // stays stable while the loop runs.
        for (i = 0; i < dt_students.Rows.Count; i++)
        {
            grad_year = Convert.ToInt16(dt_students.Rows[i]["GradYear"]);

            bool found = false;
            for (j = 0; j < dt_graduationYears.Rows.Count; j++)
            {
                if (Convert.ToInt16(dt_graduationYears.Rows[j]["GraduationYear"]) == grad_year)
                {
                    found = true;
                    break;
                }
            }

            //If no graduation year matching the student's grad year was found, remove the student
            if (!found)
            {
                dt_students.Rows[i].Delete();
                num_missing++;
            }
        }

        if (num_missing > 0)
        {
            // The flag lives in ViewState, so the warning shows once per page visit and is not
            // repeated on later searches.
            if (!WarningHasBeenDisplayed)
            {
                // The warning is shown only on the first search of the visit, but the students are
                // removed on every search.
                SqlGenericFunctions.DisplayError("warning_display_less_results", "Credit Check Detail for some students will not be displayed because the graduation requirements are not yet set for their grade level(s).", this);
            }
            // AcceptChanges actually removes the rows marked as deleted, so they are not bound to
            // rptMaster.
            dt_students.AcceptChanges();
            WarningHasBeenDisplayed = true;
        }
    }

    /// <summary>
    /// OnClick Method for the container calling all necessary subfunctions, setting datasources and databinding repeaters
    /// </summary>
    protected void btn_search_OnClick(object sender, EventArgs e)
    {
        // The preference is saved before the data is read, so the choice is stored even when the
        // search fails.
        PrireTia.Common.SavePreference("CredChkDetail_MoveExtraToElectives", chk_reqMetAsElective.Checked);
        
        // These tables must be filled before binding, because every ItemDataBound handler filters
        // them in memory. They are fields, so they only hold data for the request that filled
        // them.
        GetDataSets();
        LoadMasterRepeater();
        //Enables the print button
        btn_printA.Enabled = true;
    }

    /// <summary>
    /// Item bound method for the master repeater settings Student RefNum,
    /// total credits required, total credits earned and total credits pending
    /// and also to DataBind the Subject Areas and Electives Repeaters
    /// </summary>
    protected void rptMaster_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        //This section is to make sure the Student Listbox has at least
        //1 Available Value if it is empty it will Display the Error Message
        //NOTE: rptMaster is initialized as Sender in the event handler in the .aspx file
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                //Display a Message with a webcontrol if no value is there
                Label no_data_message = (Label)e.Item.FindControl("lbl_no_data");
                no_data_message.Visible = true;
            }
        }


        // Header and footer items carry none of these controls, so only data items are processed.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            //Declaring Variables associated with our webcontrols
            HiddenField hdnStuRefNum = (HiddenField)e.Item.FindControl("hdnStuRefNum");
            HiddenField hdnGradYear = (HiddenField)e.Item.FindControl("hdnGradYear");
            Label lblTotalCredReq = (Label)e.Item.FindControl("lblTotalCredReq");
            Label lblTotalCredEarned = (Label)e.Item.FindControl("lblTotalCredEarned");
            Label lblTotalCredOverallDeficiency = (Label)e.Item.FindControl("lblTotalCredOverallDeficiency");
            Label lblTotalCredSubjectAreaDeficiencies = (Label)e.Item.FindControl("lblTotalCredSubjectAreaDeficiencies");
            Label lblTotalCredPending = (Label)e.Item.FindControl("lblTotalCredPending");
            Label lblTotalElectiveCreditsEarned = (Label)e.Item.FindControl("lblTotalElectiveCreditsEarned");
            Label lblTotalElectiveCreditsPending = (Label)e.Item.FindControl("lblTotalElectiveCreditsPending");
            Label lblBaseCredits = (Label)e.Item.FindControl("lblBaseCredits");
            Panel pnlBaseValues = (Panel)e.Item.FindControl("pnlBaseValues");

            Repeater rptSubjMaster = (Repeater)e.Item.FindControl("rptSubjMaster");
            Repeater rptElectives = (Repeater)e.Item.FindControl("rptElectives");
            Repeater rptElectivesPending = (Repeater)e.Item.FindControl("rptElectivesPending");
            Repeater rptNonCred = (Repeater)e.Item.FindControl("rptNonCred");

            //Adding Base Credits
            pnlBaseValues.Visible = (lblBaseCredits.Text != "");
            // BaseCredits comes from a LEFT JOIN, so it is empty for students with no transcript
            // base row. In that case 0 is counted and the base panel is hidden.
            _baseCred = (lblBaseCredits.Text == "") ? 0 : Convert.ToDouble(lblBaseCredits.Text);
            _totCredEarned += _baseCred;
            _stuRefNum = hdnStuRefNum.Value;
            _gradYear = hdnGradYear.Value;

            //Loads the Subject Area Master Repeater 2nd Level Repeater rptSubjMaster
            LoadSubjectAreasMaster(rptSubjMaster);
            //Loads the Electives Repeater 2nd Level Repeater rptElectives
            LoadElectives(rptElectives);
            LoadElectivesPending(rptElectivesPending);
            LoadNonCredit(rptNonCred);

            // This is valid only after every loader above has added to _totCredEarned. Base
            // credits, subject courses and electives all count, while pending and non-credit
            // courses do not. Example: 22.000 required, 3.000 base plus 15.500 earned gives 3.500.
            _totCredOverallDeficient = GetTotalCredRequired() - _totCredEarned;

            if (_totCredOverallDeficient < 0)
            {
                _totCredOverallDeficient = 0.0;
            }

            if (_totCredSubjectAreaDeficiencies < 0)
            {
                _totCredSubjectAreaDeficiencies = 0.0;
            }



            //Sets the Labels to the relevant totals
            lblTotalCredReq.Text = GetTotalCredRequired().ToString("#0.000");
            lblTotalCredEarned.Text = _totCredEarned.ToString("#0.000");

            if (_totCredOverallDeficient > 0)
            {
                lblTotalCredOverallDeficiency.Text = "Overall Deficiency: " + _totCredOverallDeficient.ToString("#0.000");
            }
            else
            {
                lblTotalCredOverallDeficiency.Text = "";
            }

            if (_totCredSubjectAreaDeficiencies > 0)
            {
                lblTotalCredSubjectAreaDeficiencies.Text = "Subject Area Deficiencies: " + _totCredSubjectAreaDeficiencies.ToString("#0.000");
            }
            else
            {
                lblTotalCredSubjectAreaDeficiencies.Text = "";
            }

            lblTotalCredPending.Text = _totCredPending.ToString("#0.000");
            lblTotalElectiveCreditsEarned.Text = _totElectiveCreditsEarned.ToString("#0.000");
            lblTotalElectiveCreditsPending.Text = _totElectiveCreditsPending.ToString("#0.000");

            // The totals are page fields that build up across nested repeater events. They must be
            // zeroed after each student or the next student's figures would include this one's.
            _totCredOverallDeficient = 0;
            _totCredSubjectAreaDeficiencies = 0;
            _totCredPending = 0;
            _totCredEarned = 0;
            _totElectiveCreditsEarned = 0;
            _totElectiveCreditsPending = 0;
            _baseCred = 0;
        }
    }

    /// <summary>
    /// Item Data Bound method for the rptSubjMaster Repeater to DataBind
    /// the Subject Area values to the subject area repeater (rptSubjAreas)
    /// </summary>
    protected void rptSubjMaster_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Variables associated with the repeater controls
        Repeater rptSubjAreas = (Repeater)e.Item.FindControl("rptSubjAreas");
        HiddenField hdnSubjID = (HiddenField)e.Item.FindControl("hdnSubjID");
        Label lblSubGroupTotalEarned = (Label)e.Item.FindControl("lblSubGroupTotalEarned");
        Label lblSubGroupTotalDeficient = (Label)e.Item.FindControl("lblSubGroupTotalDeficient");
        Label lblSubGroupTotalPending = (Label)e.Item.FindControl("lblSubGroupTotalPending");

        // _subjID has to be set before the inner repeater binds, because its item events read it
        // through the page field and not through a parameter.
        _subjID = hdnSubjID.Value;

        //Loads the 3rd level repeater (rptSubjAreas)
        LoadSubjectAreasRepeater(rptSubjAreas);

        //Adding the Subject Area ID and Subgroup for the
        //Labels in the ItemList 

        lblSubGroupTotalEarned.Text = _subGroupTotalCredEarned.ToString("#0.000");
        if (_subGroupTotalCredDeficient > 0)
        {
            lblSubGroupTotalDeficient.Text = "Deficient: " + _subGroupTotalCredDeficient.ToString("#0.000");
        }
        else
        {
            lblSubGroupTotalDeficient.Text = "";
        }
        lblSubGroupTotalPending.Text = _subGroupTotalCredPending.ToString("#0.000");

        // The subgroup totals build up over the rptSubjAreas items bound inside
        // LoadSubjectAreasRepeater. They are reset here once the subject row's labels are written.
        _subGroupTotalCredEarned = 0;
        _subGroupTotalCredDeficient = 0;
        _subGroupTotalCredPending = 0;
    }

    /// <summary>
    /// Item Data Bound method to DataBind the Subject Areas(rptSubjAreas) 
    /// Repeater along with the percentage completed bar
    /// </summary>
    protected void rptSubjAreas_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Initializing WebControls for the Item bound
        Label lblSubjCredRequired = (Label)e.Item.FindControl("lblSubjCredRequired");
        Label lblSubjCredEarned = (Label)e.Item.FindControl("lblSubjCredEarned");
        Label lblSubjCredDeficient = (Label)e.Item.FindControl("lblSubjCredDeficient");
        Label lblSubjPendingCred = (Label)e.Item.FindControl("lblSubjPendingCred");

        // The labels are looked up before the type check and can be null for header and footer
        // items. They are used only inside this block.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            //Declaring values associated with our webcontrols
            HiddenField hdnSubGroupNum = (HiddenField)e.Item.FindControl("hdnSubGroupNum");
            Repeater rptSubjPending = (Repeater)e.Item.FindControl("rptSubjPending");
            Repeater rptSubjCompleted = (Repeater)e.Item.FindControl("rptSubjCompleted");


            // _subGroupNum and the row filters below depend on the page fields _stuRefNum,
            // _gradYear and _subjID that the outer repeaters set. These handlers only work when
            // called during the nested binding.
            _subGroupNum = hdnSubGroupNum.Value;

            LoadSubjectCompleted(_subGroupNum, rptSubjCompleted, lblSubjCredRequired, lblSubjCredEarned, lblSubjCredDeficient);
            LoadSubjectPending(_subGroupNum, rptSubjPending, lblSubjPendingCred);
        }
    }

    /// <summary>
    /// Method to get the datasets used mostly for this report in 1 query instead of 7
    /// </summary>
    protected void GetDataSets()
    {
        string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string sqlFilter;
        string orderBy;
        GetSQLFilter(out sqlFilter, out orderBy);

        //Executing the User/Admin specific filter and store in string
        int lic = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DorneNia.Grades.CheckIfStudentsOnTrackToGraduate(conn, currentYear, lic, sqlFilter, ref _dtCompleted, ref _dtPending, ref _dtElectives, ref _dtElectivesPending, ref _dtNonCredit, ref _dtSubgroups, ref _dtSubjectAreas, ref _dtSubjectAreasMaster, ref _dtGraduationYearsCredits);
    }

    /// <summary>
    /// 2nd Level Repeater Data Bound Method called in Item Bound to Load the Subject Areas Master Repeater 
    /// </summary>
    protected void LoadSubjectAreasMaster(Repeater rptSubjMaster)
    {
        DataTable dt = GetSubjectAreasMaster(_gradYear);

        rptSubjMaster.DataSource = dt;
        rptSubjMaster.DataBind();
    }

    /// <summary>
    /// Called in the Item Bound method for rptSubjMaster to set the datasource
    /// for the 3rd Level Repeater rptSubjAreas
    /// </summary>
    protected void LoadSubjectAreasRepeater(Repeater rptSubjAreas)
    {
        DataTable dtSubjAreas = GetSubjectAreas(_subjID, _gradYear);

        foreach (DataRow dr in dtSubjAreas.Rows)
        {
            // The subgroup number is added to the display name so that several subgroups of one
            // subject can be told apart, for example "Math 1" and "Math 2".
            dr["SubjectName"] = dr["SubjectName"]?.ToString() + " " + dr["SubGroupNumber"].ToString();
        }

        rptSubjAreas.DataSource = dtSubjAreas;
        rptSubjAreas.DataBind();
    }

    /// <summary>
    /// Called in the Item Bound method of rptSubjMaster to set the 
    /// completed courses datasource. Courses are those obtained as the result of passing
    /// current or previous final grades
    /// </summary>
    protected void LoadSubjectCompleted(string subGroup, Repeater rptSubjCompleted, Label lbl1, Label lbl2, Label lbl3)
    {
        // Clone copies only the columns, so rows from the shared table can be added by ItemArray
        // without changing _dtCompleted.
        DataTable dtCompleted = _dtCompleted.Clone();

        double creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);
        double sumOfTheseCourses = 0;

        if (!chk_reqMetAsElective.Checked)
        {
            foreach (DataRow drCompleted in _dtCompleted.Rows)
            {
                if ((drCompleted["StuRefNum"].ToString() == _stuRefNum)
                    && (drCompleted["SubGroupNumber"].ToString() == subGroup)
                    && (_subjID.Equals(drCompleted["SubjectID"].ToString(), StringComparison.OrdinalIgnoreCase))
                    && (drCompleted["GraduationYear"].ToString() == _gradYear))
                {
                    dtCompleted.Rows.Add(drCompleted.ItemArray);
                }
            }

            rptSubjCompleted.DataSource = dtCompleted;
            rptSubjCompleted.DataBind();

            // This repeats the lookup from the start of the method with the same arguments.
            creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);
            lbl1.Text = creditsRequired.ToString("#0.000");

            // The repeater is hidden when it is empty, and the earned label keeps its markup text.
            if (dtCompleted.Rows.Count == 0)
            {
                rptSubjCompleted.Visible = false;
            }
            else
            {
                foreach (DataRow drSum in dtCompleted.Rows)
                {
                    sumOfTheseCourses += Convert.ToDouble(drSum["CourseWeightNumber"]);
                }

                _totCredEarned += sumOfTheseCourses;
                _subGroupTotalCredEarned += sumOfTheseCourses;
                lbl2.Text = sumOfTheseCourses.ToString("#0.000");
            }
        }
        else
        {
            //Goldilocks result!
            foreach (DataRow drCompleted in _dtCompleted.Rows)
            {
                if ((drCompleted["StuRefNum"].ToString() == _stuRefNum)
                    && (drCompleted["SubGroupNumber"].ToString() == subGroup)
                    && (_subjID.Equals(drCompleted["SubjectID"].ToString(), StringComparison.OrdinalIgnoreCase))
                    && (drCompleted["GraduationYear"].ToString() == _gradYear))
                {
                    //If current credit sum has not yet met required credits, then file result in completed. Otherwise file it in electives
                    if (sumOfTheseCourses < creditsRequired)
                    {
                        dtCompleted.Rows.Add(drCompleted.ItemArray);
                        sumOfTheseCourses += Convert.ToDouble(drCompleted["CourseWeightNumber"]);
                    }
                    else
                    {
                        // This adds to the shared _dtElectives, which LoadElectives reads for the
                        // same student afterwards. That only works because rptMaster_ItemDataBound
                        // binds the subject areas before the electives.
                        _dtElectives.Rows.Add(drCompleted.ItemArray);
                    }
                }
            }

            rptSubjCompleted.DataSource = dtCompleted;
            rptSubjCompleted.DataBind();

            lbl1.Text = creditsRequired.ToString("#0.000");

            if (dtCompleted.Rows.Count == 0)
            {
                rptSubjCompleted.Visible = false;
            }
            else
            {
                _totCredEarned += sumOfTheseCourses;
                _subGroupTotalCredEarned += sumOfTheseCourses;
                lbl2.Text = sumOfTheseCourses.ToString("#0.000");
            }
        }

        //Get deficits in category
        double subGroupTotalCredDeficient = Convert.ToDouble(lbl1.Text) - Convert.ToDouble(lbl2.Text);

        if (subGroupTotalCredDeficient < 0)
        {
            subGroupTotalCredDeficient = 0;
        }

        // This deficit feeds both the subgroup total and the student's subject area total. Each is
        // clamped at zero per subgroup, so a surplus in one subgroup never covers a shortfall in
        // another.
        _subGroupTotalCredDeficient += subGroupTotalCredDeficient;
        _totCredSubjectAreaDeficiencies += subGroupTotalCredDeficient;

        if (subGroupTotalCredDeficient > 0)
        {
            lbl3.Text = "Deficient: " + subGroupTotalCredDeficient.ToString("#0.000");
        }
        else
        {
            lbl3.Text = "";
        }
    }

    /// <summary>
    /// Called in the Item Bound Method of rptSubjMaster to set the 
    /// subjects that are pending and the datasource for both 
    /// Subject Repeaters DataTables to use for the individual calculations
    /// </summary>
    protected void LoadSubjectPending(string subGroup, Repeater rptSubjPending, Label lbl1)
    {
        DataTable dtPending = _dtPending.Clone();

        double creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);

        if (!chk_reqMetAsElective.Checked)
        {
            foreach (DataRow drPend in _dtPending.Rows)
            {
                if ((drPend["StuRefNum"].ToString() == _stuRefNum)
                    && (drPend["SubGroupNumber"].ToString() == subGroup)
                    && (_subjID.Equals(drPend["SubjectID"].ToString(), StringComparison.OrdinalIgnoreCase))
                    && (drPend["GraduationYear"].ToString() == _gradYear))
                {
                    dtPending.Rows.Add(drPend.ItemArray);
                }
            }

            rptSubjPending.DataSource = dtPending;
            rptSubjPending.DataBind();

            if (dtPending.Rows.Count == 0)
            {
                rptSubjPending.Visible = false;
            }
            else
            {
                double sumOfTheseCourses = 0;

                foreach (DataRow drSum in dtPending.Rows)
                {
                    sumOfTheseCourses += Convert.ToDouble(drSum["CourseWeightNumber"]);
                }

                _totCredPending += sumOfTheseCourses;
                _subGroupTotalCredPending += sumOfTheseCourses;
                lbl1.Text = sumOfTheseCourses.ToString("#0.000");
            }
        }
        else
        {
            foreach (DataRow drPend in _dtPending.Rows)
            {
                string rowStudentId = drPend["StuRefNum"].ToString();
                string rowSubGroupNumber = drPend["SubGroupNumber"].ToString();
                string rowSubjectId = drPend["SubjectID"].ToString();
                string rowGradYear = drPend["GraduationYear"].ToString();

                if ((rowStudentId == _stuRefNum)
                    && (rowSubGroupNumber == subGroup)
                    && (_subjID.Equals(rowSubjectId, StringComparison.OrdinalIgnoreCase))
                    && (rowGradYear == _gradYear))
                {
                    double sumOfTheseCourses = 0;

                    // When moving surplus to electives, a pending row stays in the subject only
                    // while the completed credits for that student, subject, subgroup and grad
                    // year are below the requirement. Pending rows are not added to that sum, so
                    // several pending rows in one subgroup all land on the same side of the test.
                    if (_dtCompleted.Select("StuRefNum = " + rowStudentId + " AND SubjectID = '" + rowSubjectId + "' AND SubGroupNumber = " + rowSubGroupNumber + " AND GraduationYear = " + rowGradYear).Length > 0)
                    {
                        sumOfTheseCourses = Convert.ToDouble(_dtCompleted.Compute("SUM(CourseWeightNumber)", "StuRefNum = " + rowStudentId + " AND SubjectID = '" + rowSubjectId + "' AND SubGroupNumber = " + rowSubGroupNumber + " AND GraduationYear = " + rowGradYear));
                    }

                    //If we have not yet fullfilled our pending credits, file this pending result
                    if (sumOfTheseCourses < creditsRequired)
                    {
                        dtPending.Rows.Add(drPend.ItemArray);
                    }
                    else
                    {
                        // This adds to the shared _dtElectivesPending, read later by
                        // LoadElectivesPending in the same item, so the subject areas must be
                        // bound first.
                        _dtElectivesPending.Rows.Add(drPend.ItemArray);
                    }
                }
            }

            rptSubjPending.DataSource = dtPending;
            rptSubjPending.DataBind();

            if (dtPending.Rows.Count == 0)
            {
                rptSubjPending.Visible = false;
            }
            else
            {
                double sumOfTheseCourses = 0;

                foreach (DataRow drSum in dtPending.Rows)
                {
                    sumOfTheseCourses += Convert.ToDouble(drSum["CourseWeightNumber"]);
                }

                _totCredPending += sumOfTheseCourses;
                _subGroupTotalCredPending += sumOfTheseCourses;
                lbl1.Text = sumOfTheseCourses.ToString("#0.000");
            }
        }
    }

    /// <summary>
    /// Called in the Item Data Bound Method of rptMaster to set the 
    /// elective courses and display them
    /// Electives are any grad results which are not purveyors of achieving a required subject area competency but are still results from graduation courses 
    /// </summary>
    protected void LoadElectives(Repeater rpt)
    {
        //Modifying the Get Elective Records to reflect the DataTables stored results
        DataTable dt = GetElectivesRecords(_stuRefNum);

        //This is needed in case they pass more than 1 class on the final 
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // TwoPartYear is computed from Year for display. The same step is repeated for
                // pending electives and non-credit courses.
                dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }

        rpt.DataSource = dt;
        rpt.DataBind();

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow drSum in dt.Rows)
            {
                // Electives count toward both total earned and elective earned. Pending electives
                // count only toward pending totals.
                _totCredEarned += Convert.ToDouble(drSum["CourseWeightNumber"]);
                _totElectiveCreditsEarned += Convert.ToDouble(drSum["CourseWeightNumber"]);
            }
        }
    }

    protected void LoadElectivesPending(Repeater rpt)
    {
        DataTable dt = GetElectivesPendingRecords(_stuRefNum);

        //This is needed in case they pass more than 1 class on the final 
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }

        rpt.DataSource = dt;
        rpt.DataBind();

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow drSum in dt.Rows)
            {
                _totCredPending += Convert.ToDouble(drSum["CourseWeightNumber"]);
                _totElectiveCreditsPending += Convert.ToDouble(drSum["CourseWeightNumber"]);
            }
        }
    }

    protected void LoadNonCredit(Repeater rpt)
    {
        DataTable dt = GetNonCreditRecords(_stuRefNum);

        //This is needed in case they pass more than 1 class on the final 
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }

        // Non-credit courses are shown but never added to any total.
        rpt.DataSource = dt;
        rpt.DataBind();
    }

    protected double GetTotalCredRequired()
    {
        double totCredRequired = 0;
        DataTable dtGradYearCredits = GetGraduationYearsCredits(_gradYear);
        // A requirement total is counted only when exactly one row matches the grad year. No row
        // or duplicate rows give 0, which makes the overall deficiency 0.
        if (dtGradYearCredits.Rows.Count == 1)
            totCredRequired = Convert.ToDouble(dtGradYearCredits.Rows[0]["CreditsRequired"]);

        return totCredRequired;
    }

    protected string GetMasterSQLQuery()
    {
        string sqlFilter;
        string orderBy;
        GetSQLFilter(out sqlFilter, out orderBy);

        return "SELECT "
                    + "s.StuRefNum , "
                    + "s.StudentID , "
                    + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , "
                    + "s.Grade , "
                    + "s.Grade As GradYear , "
                    + "FORMAT(tb.CreditsEarned, 3) AS BaseCredits "
                + "FROM " + studentsTable + " s "
                + "LEFT JOIN " + transBaseTable + " tb ON s.StuRefNum = tb.StuRefNum "
                + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
                + sqlFilter
                + orderBy;
    }

    /// <summary>
    /// Returns a typed-in value as a SQL literal: numbers as they are, anything else as an escaped string
    /// </summary>
    private static string ToSqlLiteral(string value)
    {
        decimal number;
        // Numbers go in unquoted and in invariant form, so "12" compares numerically. Anything
        // else goes in quoted and escaped, so an empty text box becomes ''.
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// This function part of the overall datagrid to remove some of the excessive stuff out of the primary method
    /// </summary>
    /// <param name="SQLFilter"></param>
    /// <param name="OrderBy"></param>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        string gradeFrom = ToSqlLiteral(ddl_grade_from.SelectedValue);
        string gradeTo = ToSqlLiteral(ddl_grade_to.SelectedValue);
        string stuFrom = ToSqlLiteral(txt_student_from.Text);
        string stuTo = ToSqlLiteral(txt_student_to.Text);
        string advFrom = ToSqlLiteral(txt_advisor_from.Text);
        string advTo = ToSqlLiteral(txt_advisor_to.Text);
        string stuSingle = "";
        string stuOrder = "";
        string stuIn = "";

        //Combines all current environment variables to an SQL filter
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; lbox_student_sub.Items.Count > i; i++)
            {
                stuSingle = lbox_student_sub.Items[i].Value;
                // stuOrder keeps the raw IDs in list order for FIND_IN_SET. stuIn holds the SQL
                // literals for the IN clause.
                stuOrder += stuSingle + ",";
                stuIn += ToSqlLiteral(stuSingle) + ",";
            }
            // Trailing commas are trimmed only when there is at least one item. With none, stuIn
            // is empty and the "R" filter ends up as IN ().
            stuOrder = stuOrder.Remove((stuOrder.Length) - 1, 1);
            stuIn = stuIn.Remove((stuIn.Length) - 1, 1);
        }

        string selected = rbl_select.SelectedValue.ToString();
        SQLFilter = "";
        OrderBy = "";
        switch (selected)
        {
            case "S":
                SQLFilter = "AND s.StudentID BETWEEN " + stuFrom
                    + " AND " + stuTo + " AND s.IsMember = 1 ";
                // Apostrophes are removed from last names when sorting, so a name like O'Brien
                // sorts as OBrien.
                OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                SQLFilter = "AND s.StudentID IN (" + stuIn + ") ";
                // FIND_IN_SET keeps the students in the order they were picked in
                // lbox_student_sub.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuOrder) + "');";
                break;
            case "G":
                SQLFilter = "AND s.Grade BETWEEN " + gradeFrom
                    + " AND " + gradeTo + " AND s.IsMember = 1 ";
                OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                SQLFilter = "AND s.Homeroom BETWEEN "
                    + advFrom + " AND " + advTo + " AND s.IsMember = 1 ";
                OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }


    }

    /// <summary>
    /// This function takes the subject, subgroup, graduation years and returns the classes that are available to meet those requirements
    /// </summary>
    /// <param name="search_subject_id">The subject ID to search for in the dtSubgroup pool for required classes</param>
    /// <param name="search_subgroup">The $Subgroup number to iterate the repeater we use in rptSubjAreas</param>
    /// <param name="search_graduation_year"></param>
    /// <returns></returns>
    protected double GetCreditsRequiredFromSubGroups(string search_subject_id, string search_subgroup, string search_graduation_year)
    {
        //This function pulls a datatable full of required classes by searching subject id, grad year, and subgroup number values in _dtSubgroup
        double credits_required = 0;
        // The row filters put their values in quotes and compare them to the table columns as
        // strings, so the formats must match those in the loaded tables.
        DataRow[] drArr_SubjectAreasCredsRequired = _dtSubgroups.Select("SubjectID='" + search_subject_id.Trim() + "' AND SubGroupNumber='" + search_subgroup.Trim() + "' AND GraduationYear='" + search_graduation_year + "'");
        for (int i = 0; i < drArr_SubjectAreasCredsRequired.Length; i++)
        {
            // Only the first matching row is used. When no row matches, 0 credits are required, so
            // the subgroup never shows a deficiency.
            credits_required = Convert.ToDouble(drArr_SubjectAreasCredsRequired[i]["CreditsRequired"]);
            break;
        }

        return credits_required;
    }

    protected DataTable GetSubjectAreas(string search_subject_id, string search_graduation_year)
    {
        DataRow[] drArr_SubjectAreas = _dtSubjectAreas.Select("SubjectID='" + search_subject_id.Trim() + "' AND GraduationYear='" + search_graduation_year + "'");
        DataTable dt = _dtSubjectAreas.Clone();
        foreach (DataRow dr in drArr_SubjectAreas)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }

    protected DataTable GetGraduationYearsCredits(string search_graduation_year)
    {
        DataRow[] drArr_SubjectAreas = _dtGraduationYearsCredits.Select("GraduationYear='" + search_graduation_year + "'");
        DataTable dt = _dtGraduationYearsCredits.Clone();
        foreach (DataRow dr in drArr_SubjectAreas)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }

    protected DataTable GetElectivesRecords(string search_sturefnum)
    {
        DataRow[] drArr_Electives = _dtElectives.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable dt = _dtElectives.Clone();
        foreach (DataRow dr in drArr_Electives)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }

    protected DataTable GetElectivesPendingRecords(string search_sturefnum)
    {
        DataRow[] drArr_ElectivesPending = _dtElectivesPending.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable dt = _dtElectivesPending.Clone();
        foreach (DataRow dr in drArr_ElectivesPending)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }

    protected DataTable GetNonCreditRecords(string search_sturefnum)
    {
        DataRow[] drArr_NonCredit = _dtNonCredit.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable dt = _dtNonCredit.Clone();
        foreach (DataRow dr in drArr_NonCredit)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }

    protected DataTable GetSubjectAreasMaster(string search_graduation_year)
    {
        // The rows are sorted by SubjectID, then SubjectName, which sets the order of the subject
        // sections.
        DataRow[] drArr_NonCredit = _dtSubjectAreasMaster.Select("GraduationYear='" + search_graduation_year + "'", "SubjectID, SubjectName");
        DataTable dt = _dtSubjectAreasMaster.Clone();
        foreach (DataRow dr in drArr_NonCredit)
        {
            dt.ImportRow(dr);
        }
        return dt;
    }
}
