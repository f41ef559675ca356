/*
 * Walks through the students returned by LantaVo.Parent.GetOnlineParentStudents one at a time and
 * shows and edits each student's ethnicity answers, ancestry codes and tribal affiliations. The
 * student table, the current index, the current StuRefNum and the student count are kept in
 * ViewState, so every postback works on the same student until Next or Back changes the index.
 * Each student change follows the same order: UpdateAncestryEthnicOrigin saves the on-screen
 * answers, then the index moves, then LoadAncestryEthnicOrigin, LoadTribalAffiliationsOther and
 * LoadPrimaryTribalAffiliation refill the controls. The radio button handlers open the questions
 * one after another, and ValidateTribalAffiliations blocks navigation when more than one tribe is
 * chosen but no primary one is set.
 */
using TelmeLio;
using LantaVo;
using BririVio;
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using System.Web.UI;

namespace Parent
{
    /// <summary>
    /// Page state lives in two places: the four ViewState-backed properties below and the controls'
    /// own posted values. Every database read and write is keyed by pStuRefNum, so that property
    /// must be set before any Load or Update method runs.
    /// </summary>
    public class wi_ancestry_form : System.Web.UI.Page
    {
        /**********************
        *       CONTROLS      *
        ***********************/
        protected System.Web.UI.UpdatePanel update_panel_main;
        protected System.Web.UI.WebControls.Button btn_back;
        protected System.Web.UI.WebControls.Button btn_next;
        protected System.Web.UI.WebControls.Panel pnl_designation_form;
        protected System.Web.UI.WebControls.PlaceHolder ph_copy_designation_data;
        protected System.Web.UI.WebControls.LinkButton lb_copy_designation_data;
        protected System.Web.UI.WebControls.Label lbl_designation_form;
        protected System.Web.UI.WebControls.Label lbl_first_name_designation_form;
        protected System.Web.UI.WebControls.Label lbl_first_name_designation_form_data;
        protected System.Web.UI.WebControls.Label lbl_middle_name_designation_form;
        protected System.Web.UI.WebControls.Label lbl_middle_name_designation_form_data;
        protected System.Web.UI.WebControls.Label lbl_last_name_designation_form;
        protected System.Web.UI.WebControls.Label lbl_last_name_designation_form_data;
        protected System.Web.UI.WebControls.Label lbl_date_of_birth_designation_form;
        protected System.Web.UI.WebControls.Label lbl_date_of_birth_designation_form_data;
        protected System.Web.UI.WebControls.Label lbl_district_designation_form;
        protected System.Web.UI.WebControls.Label lbl_district_designation_form_data;
        protected System.Web.UI.WebControls.Label lbl_school_designation_form;
        protected System.Web.UI.WebControls.Label lbl_school_designation_form_data;
        protected System.Web.UI.WebControls.Panel pnl_1;
        protected System.Web.UI.WebControls.Label lbl_ethnicity_designation;
        /// <summary>
        /// Each rbl_ list is read as a yes/no pair. A stored 2 selects item 0 and a stored 1
        /// selects item 1. Saving writes 2 only when SelectedValue is Y and writes 1 otherwise, so
        /// the answers survive a load and save only if item 0 carries the value Y.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList rbl_hispanic;
        /// <summary>
        /// The detail checkbox lists are addressed by fixed index when they are reset and filled:
        /// 10 items for Hispanic, 13 for American Indian, 11 for Asian and 9 for Black. The markup
        /// must have at least that many items in the order the code switches expect.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBoxList cbl_hispanic;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.RadioButtonList rbl_american_indian;
        /// <summary>
        /// Items 0 to 11 match the twelve tribal codes named in the switch in
        /// LoadAncestryEthnicOrigin. Item 12 is never matched to a code. It is selected when the
        /// student has any tribal code outside those twelve, and it is skipped on save whenever its
        /// value is Other.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBoxList cbl_american_indian;
        /// <summary>
        /// Bound to every lookup code except the twelve named tribes and not-specified. A check
        /// here is written to the database as soon as ItemChecked fires, and the same checks are
        /// written again by UpdateAncestryEthnicOrigin.
        /// </summary>
        protected Telerik.Web.UI.RadComboBox rcb_other_tribal_affiliation;
        protected System.Web.UI.WebControls.Label lbl_primary_tribal_affiliation;
        /// <summary>
        /// Lists only the tribal codes already saved for the current student, plus a Not Specified
        /// entry. It has to be reloaded after every save that changes the student's tribal rows.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddl_primary_tribal_affiliation;
        protected System.Web.UI.WebControls.RadioButtonList rbl_asian;
        protected System.Web.UI.WebControls.CheckBoxList cbl_asian;
        protected System.Web.UI.WebControls.RadioButtonList rbl_black;
        protected System.Web.UI.WebControls.CheckBoxList cbl_black;
        protected System.Web.UI.WebControls.RadioButtonList rbl_pacific;
        protected System.Web.UI.WebControls.RadioButtonList rbl_white;
        /// <summary>
        /// Shown and hidden through an inline style attribute rather than Visible, so both this
        /// panel and the form panel are always rendered.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnl_finished;
        protected System.Web.UI.WebControls.Label lbl_finished;
        protected System.Web.UI.WebControls.LinkButton lb_registration_dashboard;

        /**********************
        *       PROPERTIES    *
        ***********************/
        public DataTable studentsOfParent
        {
            // Returns null until Page_Load stores the table on the first request. Later code
            // indexes its rows by pCurStuIdx to get each StuRefNum.
            get
            {
                if (ViewState["studentsOfParent"] != null)
                    return (DataTable)ViewState["studentsOfParent"];
                else
                    return null;
            }
            set
            {
                //viewstate assures value remains on postback from client
                ViewState["studentsOfParent"] = value;
            }
        }

        /// <summary>
        /// Stays between 0 and pNumStudents. It equals pNumStudents only after Next has saved the
        /// last student and the finished panel is showing, and btn_back_Click uses that value to
        /// detect that state.
        /// </summary>
        public int pCurStuIdx
        {
            get
            {
                if (ViewState["pCurStuIdx"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pCurStuIdx"];
            }
            set
            {
                //viewstate assures value remains on postback from client
                ViewState["pCurStuIdx"] = value;
            }
        }

        /// <summary>
        /// The value is inserted unquoted into every SQL statement, so it has to be numeric text.
        /// The empty default would leave WHERE clauses with no value, so it must be set before any
        /// Load or Update call.
        /// </summary>
        public string pStuRefNum
        {
            get
            {
                if (ViewState["pStuRefNum"] == null)
                {
                    return "";
                }
                return (string)ViewState["pStuRefNum"];
            }
            set
            {
                //viewstate assures value remains on postback from client
                ViewState["pStuRefNum"] = value;
            }

        }

        /// <summary>
        /// Captured once on the first request. Later changes to the parent's students are not seen
        /// until the page is opened again.
        /// </summary>
        public int pNumStudents
        {
            get
            {
                if (ViewState["pNumStudents"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pNumStudents"];
            }
            set
            {
                //viewstate assures value remains on postback from client
                ViewState["pNumStudents"] = value;
            }
        }

        /********************
        *       METHODS     *
        *********************/
        protected void Page_Load(object sender, EventArgs e)
        {   
            // Runs only on the first request. On postbacks the student list and position come back
            // from ViewState, and the control selections come from the posted form.
            if (!this.Page.IsPostBack)
            {   
                studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);

                // Marks every row of the freshly loaded table as unchanged before the table is
                // serialized into ViewState.
                studentsOfParent.AcceptChanges();
                pNumStudents = studentsOfParent.Rows.Count;
                pCurStuIdx = 0;

                // Requires at least one student row. An empty table fails here when Rows[0] is
                // indexed.
                pStuRefNum = studentsOfParent.Rows[pCurStuIdx]["StuRefNum"].ToString();

                // The first student has no earlier student to go back to.
                btn_back.Enabled = false;

                // This three-call sequence is repeated after every change of student and after
                // copying. LoadAncestryEthnicOrigin also fills the name labels and the Other item
                // of cbl_american_indian.
                LoadAncestryEthnicOrigin();
                LoadTribalAffiliationsOther();
                LoadPrimaryTribalAffiliation();
            }
        }

        /// <summary>
        /// Fills rcb_other_tribal_affiliation with every lookup code outside the named list, then
        /// checks the items the current student already has saved.
        /// </summary>
        protected void LoadTribalAffiliationsOther()
        {
            //***********************************
            //LOAD CURRENT STUDENT TRIBAL AFFILIATION CHECKBOXES
            //***********************************

            //Get the correct student table
            string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
            string tribalaffiliationtable = "tribalAffiliation";
            string lookuptable = "static_tribalAffiliationCodes";

            // Because the NOT IN test is in the WHERE clause, a student with no affiliation rows
            // returns no rows at all, since a NULL TribalCode fails NOT IN. Only the student's
            // non-named codes come back, one row per code.
            DataTable dtTribal = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth " +
                ", s.DbBuildingNumber " +
                ", ta.AutoSequenceID " +
                ", ta.TribalCode " +
                ", tac.TribalDescription " +
                " FROM " +
                studenttable + " s " +
                " LEFT JOIN " + tribalaffiliationtable + " ta " +
                " ON s.StuRefNum = ta.StuRefNum " +
                " LEFT JOIN " + lookuptable + " tac " +
                " ON tac.TribalCode = ta.TribalCode " +
                " WHERE s.StuRefNum = " + pStuRefNum +
                " AND ta.TribalCode NOT IN ( " +
                "'not-specified', " +
                "'Bad River Band', " +
                "'Forest County', " +
                "'Ho-Chunk', " +
                "'Lac Courte Oreilles', " +
                "'Lac du Flambeau', " +
                "'Menominee', " +
                "'Oneida Nation (Wisconsin)', " +
                "'Red Cliff', " +
                "'Sokaogon', " +
                "'St. Croix', " +
                "'Stockbridge', " +
                "'Brothertown'" +
                ") " +
                "; ");

            string currentlySelectedTribalAffiliation = string.Empty;

            if ((dtTribal.Rows.Count > 0))
            {
                currentlySelectedTribalAffiliation = dtTribal.Rows[0]["TribalCode"].ToString();
            }

            // Uses the same exclusion list as the query above. The two lists and the switch in
            // LoadAncestryEthnicOrigin must name the same codes, or a tribe would appear both in
            // the checkbox list and in the combo box.
            DataTable dtTribalCodes = DataAccess.RunSqlQuerywithDataTable(
                "SELECT TribalCode," +
                "TribalDescription" +
                " FROM " +
                lookuptable +
                " WHERE TribalCode NOT IN ( " +
                "'not-specified', " +
                "'Bad River Band', " +
                "'Forest County', " +
                "'Ho-Chunk', " +
                "'Lac Courte Oreilles', " +
                "'Lac du Flambeau', " +
                "'Menominee', " +
                "'Oneida Nation (Wisconsin)', " +
                "'Red Cliff', " +
                "'Sokaogon', " +
                "'St. Croix', " +
                "'Stockbridge', " +
                "'Brothertown'" +
                ") ; ");


            rcb_other_tribal_affiliation.DataTextField = "TribalDescription";
            rcb_other_tribal_affiliation.DataValueField = "TribalCode";
            rcb_other_tribal_affiliation.DataSource = dtTribalCodes;
            // DataBind replaces the combo box items, so any checks posted by the client are
            // dropped and rebuilt by the loop below.
            rcb_other_tribal_affiliation.DataBind();

            // An item is checked when the student's rows contain its code. Single quotes are
            // doubled for the DataTable.Select expression, so a code such as ab'c is filtered as
            // TribalCode='ab''c'.
            foreach (RadComboBoxItem liTribalAffil in this.rcb_other_tribal_affiliation.Items)
            {
                string kTribalCode = liTribalAffil.Value;
                string filter = "TribalCode='" + kTribalCode.Replace("'", "''") + "'";
                DataRow[] dataRowTribal = dtTribal.Select(filter);
                liTribalAffil.Checked = (dataRowTribal.Length > 0);
            }
        }

        /// <summary>
        /// Rebuilds the primary tribal affiliation drop-down from the saved rows of the current
        /// student and selects the row flagged as primary, falling back to not-specified.
        /// </summary>
        protected void LoadPrimaryTribalAffiliation()
        {
            //Get the correct student table
            string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
            string tribalaffiliationtable = "tribalAffiliation";
            string lookuptable = "static_tribalAffiliationCodes";

            // The inner joins return only codes that are both saved for the student and present in
            // the lookup table, sorted by description. A student with no saved codes yields an
            // empty table.
            DataTable dtTribal = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth " +
                ", s.DbBuildingNumber " +
                ", ta.AutoSequenceID " +
                ", ta.TribalCode " +
                ", ta.IsPrimaryTribalAffiliation " +
                ", tac.TribalDescription " +
                " FROM " +
                studenttable + " s " +
                " JOIN " + tribalaffiliationtable + " ta " +
                " ON s.StuRefNum = ta.StuRefNum " +
                " JOIN " + lookuptable + " tac " +
                " ON tac.TribalCode = ta.TribalCode " +
                " WHERE s.StuRefNum = " + pStuRefNum +
                " ORDER BY tac.TribalDescription; ");

            // The row is added after the sorted query result, so Not Specified is always the last
            // entry. Because of this row, the Rows.Count test below is always true.
            DataRow dr = dtTribal.NewRow();
            dr["TribalCode"] = "not-specified";
            dr["TribalDescription"] = "Not Specified";
            dtTribal.Rows.Add(dr);

            string currentlySelectedTribalAffiliation = "not-specified";

            if ((dtTribal.Rows.Count > 0))
            {
                // The added row leaves IsPrimaryTribalAffiliation null, so it never matches this
                // filter. If several rows are flagged, the first in description order wins.
                DataRow[] datarowTribalPrimary = dtTribal.Select("IsPrimaryTribalAffiliation=1");
                if (datarowTribalPrimary.Length > 0)
                {
                    currentlySelectedTribalAffiliation = datarowTribalPrimary[0]["TribalCode"].ToString();
                }
            }

            ddl_primary_tribal_affiliation.DataTextField = "TribalDescription";
            ddl_primary_tribal_affiliation.DataValueField = "TribalCode";
            ddl_primary_tribal_affiliation.DataSource = dtTribal;
            ddl_primary_tribal_affiliation.DataBind();
            // The selected value always comes from the table just bound, so it is always present
            // in the list.
            ddl_primary_tribal_affiliation.SelectedValue = currentlySelectedTribalAffiliation;

        }

        /// <summary>
        /// Saves first and reloads second. LoadPrimaryTribalAffiliation reads the database, so
        /// reversing the two calls would leave the drop-down without the tribe just checked or
        /// still showing the one just cleared.
        /// </summary>
        protected void cbl_american_indian_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAncestryEthnicOrigin();
            LoadPrimaryTribalAffiliation();
            update_panel_main.Update();
        }

        /// <summary>
        /// Writes each change in the combo box straight to the database. A checked item with no
        /// saved row is inserted as non-primary, and an unchecked item with exactly one saved row
        /// is deleted.
        /// </summary>
        protected void rcb_other_tribal_affiliation_ItemChecked(object sender, EventArgs e)
        {
            bool hasAtLeactOneItem = false;

            string TableAudit = "parent";

            string tableSingleTribal = "tribalAffiliation";

            // This query returns every tribal row of the student, named codes included. The loop
            // below visits only combo box items, so rows for named codes are never inserted or
            // deleted here.
            DataTable dtTribal = DataAccess.RunSqlQuerywithDataTable(
                "SELECT ta.AutoSequenceID " +
                ", ta.StuRefNum " +
                ", ta.TribalCode " +
                " FROM " +
                tableSingleTribal + " ta " +
                " WHERE ta.StuRefNum = " + pStuRefNum +
                " ; ");

            foreach (RadComboBoxItem liTribalAffil in this.rcb_other_tribal_affiliation.Items)
            {
                string kTribalCode = liTribalAffil.Value;
                if (liTribalAffil.Checked)
                {
                    hasAtLeactOneItem = true;
                    string filter = "TribalCode='" + kTribalCode.Replace("'", "''") + "'";
                    DataRow[] dataRowTribal = dtTribal.Select(filter);
                    if (dataRowTribal.Length == 0)
                    {
                        // Inserted rows always have IsPrimaryTribalAffiliation 0. The primary flag
                        // is set only by UpdateAncestryEthnicOrigin.
                        DataAccess.RunNonQueryTransaction(
                            "INSERT INTO " + tableSingleTribal +
                            " (StuRefNum, IsPrimaryTribalAffiliation, TribalCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            "0" + ", " +
                            "'" + kTribalCode.Replace("'", "''") + "', " +
                            "'" + TableAudit + "', " +
                            "NOW());"
                        );
                    }
                }
                else
                {
                    string filter = "TribalCode='" + kTribalCode.Replace("'", "''") + "'";
                    DataRow[] dataRowTribal = dtTribal.Select(filter);
                    // The delete runs only when exactly one row matches. A code saved twice is
                    // left in place.
                    if (dataRowTribal.Length == 1)
                    {
                        DataAccess.RunNonQueryTransaction(
                            "DELETE FROM " + tableSingleTribal +
                            " WHERE StuRefNum = " + pStuRefNum +
                            " AND TribalCode = " + "'" + kTribalCode.Replace("'", "''") + "'" + ";"
                        );
                    }
                }
            }

            // Keeps the Other item in step with the combo box. Checking any combo item also forces
            // the American Indian answer to Y, but clearing every item leaves that answer
            // unchanged.
            this.cbl_american_indian.Items[12].Selected = hasAtLeactOneItem;
            if (hasAtLeactOneItem == true)
            {
                this.rbl_american_indian.Enabled = true;
                this.rbl_american_indian.SelectedValue = "Y";
            }

            // Refreshed so a newly inserted code can be picked as primary and a deleted one
            // disappears from the list.
            LoadPrimaryTribalAffiliation();
            update_panel_main.Update();
        }

        protected void rcb_other_tribal_affiliation_OnDataBound(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the current student's names, ethnicity flags, ancestry codes and tribal codes, and
        /// sets every label, radio list and checkbox list of the form from them.
        /// </summary>
        protected void LoadAncestryEthnicOrigin()
        {
            //Update Copy Designation Button
            if (pNumStudents > 1 && pCurStuIdx > 0)
            {
                ph_copy_designation_data.Visible = true;
            }
            else
            {
                ph_copy_designation_data.Visible = false;
            }

            //***********************************
            //LOAD CURRENT STUDENT ANCESTRY/ETHNIC ORIGIN RADIO BUTTON LISTS
            //***********************************

            //Get the correct student table
            string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
            string ancestryethnicoriginsingletable = "ancestryEthnicOrigin";
            string ancestrycodetable = "static_ancestryEthnicOriginCodes";
            string undernewstudentcontactsruleothertable = "StuContactRefOther";
            string tribalethnicaffiliationsingletable = "tribalAffiliation";
            string tribalethnicaffiliationcodetable = "static_tribalAffiliationCodes";

            // Puts the cursor on the first question each time a student is loaded.
            rbl_hispanic.Focus();

            // Returns one row per saved ancestry code, or a single row with a null code when there
            // are none. The inner join to StuContactRefOther means a student without a row there
            // returns nothing.
            DataTable dtAncestry = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth " +
                ", s.DbBuildingNumber " +
                ", scro.EthnicityHispanic " +
                ", scro.EthnicityIndian " +
                ", scro.EthnicityAsian " +
                ", scro.EthnicityBlack " +
                ", scro.EthnicityPacificIslander " +
                ", scro.EthnicityWhite " +
                ", a.AutoSequenceID " +
                ", a.AncestryCode " +
                ", ac.AncestryDescription" +
                " FROM " +
                studenttable + " s" +
                " JOIN " + undernewstudentcontactsruleothertable + " scro" +
                " ON s.StuRefNum = scro.StuRefNum" +
                " LEFT JOIN " + ancestryethnicoriginsingletable + " a" +
                " ON s.StuRefNum = a.StuRefNum" +
                " LEFT JOIN " + ancestrycodetable + " ac" +
                " ON ac.AncestryCode = a.AncestryCode" +
                " WHERE s.StuRefNum = " + pStuRefNum +
                ";");

            // Same shape as the query above, but repeated once per saved tribal code. It feeds the
            // named-tribe checkboxes.
            DataTable dtTribal = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth " +
                ", s.DbBuildingNumber " +
                ", scro.EthnicityHispanic " +
                ", scro.EthnicityIndian " +
                ", scro.EthnicityAsian " +
                ", scro.EthnicityBlack " +
                ", scro.EthnicityPacificIslander " +
                ", scro.EthnicityWhite " +
                ", ta.AutoSequenceID " +
                ", ta.TribalCode " +
                ", tac.TribalDescription " +
                " FROM " +
                studenttable + " s " +
                " JOIN " + undernewstudentcontactsruleothertable + " scro" +
                " ON s.StuRefNum = scro.StuRefNum" +
                " LEFT JOIN " + tribalethnicaffiliationsingletable + " ta " +
                " ON s.StuRefNum = ta.StuRefNum " +
                " LEFT JOIN " + tribalethnicaffiliationcodetable + " tac " +
                " ON tac.TribalCode = ta.TribalCode " +
                " WHERE s.StuRefNum = " + pStuRefNum +
                ";");

            // Only the codes outside the named list, used solely to decide whether the Other item
            // is selected.
            DataTable dtTribalOther = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth " +
                ", s.DbBuildingNumber " +
                ", ta.AutoSequenceID " +
                ", ta.TribalCode " +
                ", tac.TribalDescription " +
                " FROM " +
                studenttable + " s " +
                " LEFT JOIN " + tribalethnicaffiliationsingletable + " ta " +
                " ON s.StuRefNum = ta.StuRefNum " +
                " LEFT JOIN " + tribalethnicaffiliationcodetable + " tac " +
                " ON tac.TribalCode = ta.TribalCode " +
                " WHERE s.StuRefNum = " + pStuRefNum +
                " AND ta.TribalCode NOT IN ( " +
                "'not-specified', " +
                "'Bad River Band', " +
                "'Forest County', " +
                "'Ho-Chunk', " +
                "'Lac Courte Oreilles', " +
                "'Lac du Flambeau', " +
                "'Menominee', " +
                "'Oneida Nation (Wisconsin)', " +
                "'Red Cliff', " +
                "'Sokaogon', " +
                "'St. Croix', " +
                "'Stockbridge', " +
                "'Brothertown'" +
                ") " +
                "; ");

            // Requires at least one row from dtAncestry. The name, date and flag columns repeat on
            // every row, so row 0 is enough.
            lbl_first_name_designation_form_data.Text = dtAncestry.Rows[0]["FirstName"].ToString();
            lbl_middle_name_designation_form_data.Text = dtAncestry.Rows[0]["MiddleName"].ToString();
            lbl_last_name_designation_form_data.Text = dtAncestry.Rows[0]["LastName"].ToString();
            lbl_date_of_birth_designation_form_data.Text = dtAncestry.Rows[0]["DateOfBirth"].ToString();
            rbl_hispanic.Enabled = true;

            // The flags are stored as 0 for unanswered, 1 for no and 2 for yes. Any other value
            // falls through the switch and leaves the list as it was. A null flag fails
            // Convert.ToInt32.
            int hispanic = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityHispanic"]);
            switch (hispanic)
            {
                case 0:
                    rbl_hispanic.Items[0].Selected = false;
                    rbl_hispanic.Items[1].Selected = false;
                    cbl_hispanic.Enabled = false;
                    break;
                case 1:
                    rbl_hispanic.Items[0].Selected = false;
                    rbl_hispanic.Items[1].Selected = true;
                    cbl_hispanic.Enabled = false;
                    break;
                case 2:
                    rbl_hispanic.Items[0].Selected = true;
                    rbl_hispanic.Items[1].Selected = false;
                    cbl_hispanic.Enabled = true;
                    break;
            }

            int indian = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityIndian"]);
            switch (indian)
            {
                case 0:
                    // An unanswered question keeps the enablement its list already has, which
                    // after a student change is the state left from the previous student.
                    if (rbl_american_indian.Enabled == true)
                    {
                        rbl_american_indian.Enabled = true;
                    }
                    else
                    {
                        rbl_american_indian.Enabled = false;
                    }
                    rbl_american_indian.Items[0].Selected = false;
                    rbl_american_indian.Items[1].Selected = false;
                    break;
                case 1:
                    rbl_american_indian.Enabled = true;
                    rbl_american_indian.Items[0].Selected = false;
                    rbl_american_indian.Items[1].Selected = true;
                    break;
                case 2:
                    rbl_american_indian.Enabled = true;
                    rbl_american_indian.Items[0].Selected = true;
                    rbl_american_indian.Items[1].Selected = false;
                    break;
            }

            int asian = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityAsian"]);
            switch (asian)
            {
                case 0:
                    if (rbl_american_indian.Enabled == true)
                    {
                        rbl_asian.Enabled = true;
                    }
                    else
                    {
                        rbl_asian.Enabled = false;
                    }
                    rbl_asian.Enabled = false;
                    rbl_asian.Items[0].Selected = false;
                    rbl_asian.Items[1].Selected = false;
                    cbl_asian.Enabled = false;
                    break;
                case 1:
                    rbl_asian.Enabled = true;
                    rbl_asian.Items[0].Selected = false;
                    rbl_asian.Items[1].Selected = true;
                    cbl_asian.Enabled = false;
                    break;
                case 2:
                    rbl_asian.Enabled = true;
                    rbl_asian.Items[0].Selected = true;
                    rbl_asian.Items[1].Selected = false;
                    cbl_asian.Enabled = true;
                    break;
            }

            int black = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityBlack"]);
            switch (black)
            {
                case 0:
                    // For an unanswered question, Black, Pacific Islander and White are enabled
                    // only when the question before them is enabled. A yes or no answer always
                    // enables its own list.
                    if (rbl_asian.Enabled == true)
                    {
                        rbl_black.Enabled = true;
                    }
                    else
                    {
                        rbl_black.Enabled = false;
                    }
                    rbl_black.Items[0].Selected = false;
                    rbl_black.Items[1].Selected = false;
                    cbl_black.Enabled = false;
                    break;
                case 1:
                    rbl_black.Enabled = true;
                    rbl_black.Items[0].Selected = false;
                    rbl_black.Items[1].Selected = true;
                    cbl_black.Enabled = false;
                    break;
                case 2:
                    rbl_black.Enabled = true;
                    rbl_black.Items[0].Selected = true;
                    rbl_black.Items[1].Selected = false;
                    cbl_black.Enabled = true;
                    break;
            }

            int pacific = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityPacificIslander"]);
            switch (pacific)
            {
                case 0:
                    if (rbl_black.Enabled == true)
                    {
                        rbl_pacific.Enabled = true;
                    }
                    else
                    {
                        rbl_pacific.Enabled = false;
                    }
                    rbl_pacific.Items[0].Selected = false;
                    rbl_pacific.Items[1].Selected = false;
                    break;
                case 1:
                    rbl_pacific.Enabled = true;
                    rbl_pacific.Items[0].Selected = false;
                    rbl_pacific.Items[1].Selected = true;
                    break;
                case 2:
                    rbl_pacific.Enabled = true;
                    rbl_pacific.Items[0].Selected = true;
                    rbl_pacific.Items[1].Selected = false;
                    break;
            }

            int white = Convert.ToInt32(dtAncestry.Rows[0]["EthnicityWhite"]);
            switch (white)
            {
                case 0:
                    if (rbl_pacific.Enabled == true)
                    {
                        rbl_white.Enabled = true;
                    }
                    else
                    {
                        rbl_white.Enabled = false;
                    }
                    rbl_white.Items[0].Selected = false;
                    rbl_white.Items[1].Selected = false;
                    break;
                case 1:
                    rbl_white.Enabled = true;
                    rbl_white.Items[0].Selected = false;
                    rbl_white.Items[1].Selected = true;
                    break;
                case 2:
                    rbl_white.Enabled = true;
                    rbl_white.Items[0].Selected = true;
                    rbl_white.Items[1].Selected = false;
                    break;
            }

            // The building number is padded to three digits for the lookup, so 7 is looked up as
            // 007. The district label always comes from the entry at index 0.
            string lic_building = dtAncestry.Rows[0]["DbBuildingNumber"].ToString();

            lbl_district_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
            lbl_school_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByBldgNum(lic_building.PadLeft(3, '0')).lic_Name;

            //Assume False
            cbl_hispanic.Items[0].Selected = false;
            // Every detail checkbox is cleared before the loops below select the saved codes.
            // Without this, selections posted for the previous student would carry over to the
            // next one.
            cbl_hispanic.Items[1].Selected = false;
            cbl_hispanic.Items[2].Selected = false;
            cbl_hispanic.Items[3].Selected = false;
            cbl_hispanic.Items[4].Selected = false;
            cbl_hispanic.Items[5].Selected = false;
            cbl_hispanic.Items[6].Selected = false;
            cbl_hispanic.Items[7].Selected = false;
            cbl_hispanic.Items[8].Selected = false;
            cbl_hispanic.Items[9].Selected = false;

            cbl_american_indian.Items[0].Selected = false;
            cbl_american_indian.Items[1].Selected = false;
            cbl_american_indian.Items[2].Selected = false;
            cbl_american_indian.Items[3].Selected = false;
            cbl_american_indian.Items[4].Selected = false;
            cbl_american_indian.Items[5].Selected = false;
            cbl_american_indian.Items[6].Selected = false;
            cbl_american_indian.Items[7].Selected = false;
            cbl_american_indian.Items[8].Selected = false;
            cbl_american_indian.Items[9].Selected = false;
            cbl_american_indian.Items[10].Selected = false;
            cbl_american_indian.Items[11].Selected = false;
            cbl_american_indian.Items[12].Selected = false;

            cbl_asian.Items[0].Selected = false;
            cbl_asian.Items[1].Selected = false;
            cbl_asian.Items[2].Selected = false;
            cbl_asian.Items[3].Selected = false;
            cbl_asian.Items[4].Selected = false;
            cbl_asian.Items[5].Selected = false;
            cbl_asian.Items[6].Selected = false;
            cbl_asian.Items[7].Selected = false;
            cbl_asian.Items[8].Selected = false;
            cbl_asian.Items[9].Selected = false;
            cbl_asian.Items[10].Selected = false;

            cbl_black.Items[0].Selected = false;
            cbl_black.Items[1].Selected = false;
            cbl_black.Items[2].Selected = false;
            cbl_black.Items[3].Selected = false;
            cbl_black.Items[4].Selected = false;
            cbl_black.Items[5].Selected = false;
            cbl_black.Items[6].Selected = false;
            cbl_black.Items[7].Selected = false;
            cbl_black.Items[8].Selected = false;

            // Each ancestry row selects one checkbox. A null code becomes an empty string and
            // matches no case, unknown codes are ignored, and duplicate rows simply select the
            // same box again.
            for (int y = 0; y < dtAncestry.Rows.Count; y++)
            {
                string kCode = dtAncestry.Rows[y]["AncestryCode"].ToString();
                switch (kCode)
                {
                    case ("hl-notindicated"):
                        cbl_hispanic.Items[0].Selected = true;
                        break;
                    case ("hl-guatemalan"):
                        cbl_hispanic.Items[1].Selected = true;
                        break;
                    case ("hl-salvadoran"):
                        cbl_hispanic.Items[2].Selected = true;
                        break;
                    case ("hl-other"):
                        cbl_hispanic.Items[3].Selected = true;
                        break;
                    case ("hl-colombian"):
                        cbl_hispanic.Items[4].Selected = true;
                        break;
                    case ("hl-mexican"):
                        cbl_hispanic.Items[5].Selected = true;
                        break;
                    case "hl-spanish":
                        cbl_hispanic.Items[6].Selected = true;
                        break;
                    case "hl-unknown":
                        cbl_hispanic.Items[7].Selected = true;
                        break;
                    case "hl-ecuadorian":
                        cbl_hispanic.Items[8].Selected = true;
                        break;
                    case "hl-puertorican":
                        cbl_hispanic.Items[9].Selected = true;
                        break;
                    case "as-notindicated":
                        cbl_asian.Items[0].Selected = true;
                        break;
                    case "as-indian":
                        cbl_asian.Items[1].Selected = true;
                        break;
                    case "as-burmese":
                        cbl_asian.Items[2].Selected = true;
                        break;
                    case "as-chinese":
                        cbl_asian.Items[3].Selected = true;
                        break;
                    case "as-filipino":
                        cbl_asian.Items[4].Selected = true;
                        break;
                    case "as-hmong":
                        cbl_asian.Items[5].Selected = true;
                        break;
                    case "as-karen":
                        cbl_asian.Items[6].Selected = true;
                        break;
                    case "as-korean":
                        cbl_asian.Items[7].Selected = true;
                        break;
                    case "as-vietnamese":
                        cbl_asian.Items[8].Selected = true;
                        break;
                    case "as-other":
                        cbl_asian.Items[9].Selected = true;
                        break;
                    case "as-unknown":
                        cbl_asian.Items[10].Selected = true;
                        break;
                    case "bl-notindicated":
                        cbl_black.Items[0].Selected = true;
                        break;
                    case "bl-africanamerican":
                        cbl_black.Items[1].Selected = true;
                        break;
                    case "bl-ethiopianoromo":
                        cbl_black.Items[2].Selected = true;
                        break;
                    case "bl-ethiopianother":
                        cbl_black.Items[3].Selected = true;
                        break;
                    case "bl-liberian":
                        cbl_black.Items[4].Selected = true;
                        break;
                    case "bl-nigerian":
                        cbl_black.Items[5].Selected = true;
                        break;
                    case "bl-somali":
                        cbl_black.Items[6].Selected = true;
                        break;
                    case "bl-other":
                        cbl_black.Items[7].Selected = true;
                        break;
                    case "bl-unknown":
                        cbl_black.Items[8].Selected = true;
                        break;
                }
            }

            // Selects the checkbox for each of the twelve named tribal codes. Codes outside that
            // set are handled through dtTribalOther below.
            for (int y = 0; y < dtTribal.Rows.Count; y++)
            {
                string kCode = dtTribal.Rows[y]["TribalCode"].ToString();
                switch (kCode)
                {
                    case "Bad River Band":
                        cbl_american_indian.Items[0].Selected = true;
                        break;
                    case "Forest County":
                        cbl_american_indian.Items[1].Selected = true;
                        break;
                    case "Ho-Chunk":
                        cbl_american_indian.Items[2].Selected = true;
                        break;
                    case "Lac Courte Oreilles":
                        cbl_american_indian.Items[3].Selected = true;
                        break;
                    case "Lac du Flambeau":
                        cbl_american_indian.Items[4].Selected = true;
                        break;
                    case "Menominee":
                        cbl_american_indian.Items[5].Selected = true;
                        break;
                    case "Oneida Nation (Wisconsin)":
                        cbl_american_indian.Items[6].Selected = true;
                        break;
                    case "Red Cliff":
                        cbl_american_indian.Items[7].Selected = true;
                        break;
                    case "Sokaogon":
                        cbl_american_indian.Items[8].Selected = true;
                        break;
                    case "St. Croix":
                        cbl_american_indian.Items[9].Selected = true;
                        break;
                    case "Stockbridge":
                        cbl_american_indian.Items[10].Selected = true;
                        break;
                    case "Brothertown":
                        cbl_american_indian.Items[11].Selected = true;
                        break;
                }
            }

            // Selected only when the student has at least one saved code outside the named list.
            cbl_american_indian.Items[12].Selected = (dtTribalOther.Rows.Count > 0);
        }

        /// <summary>
        /// Rewrites the current student's saved answers from the form in a single batch of
        /// statements. The batch deletes every tribal and ancestry row, sets each ethnicity flag,
        /// inserts the selected codes and stamps the check date.
        /// </summary>
        protected void UpdateAncestryEthnicOrigin()
        {
            string ancestryethnicoriginsingletable = "ancestryEthnicOrigin";

            string tribalethnicaffiliationsingletable = "tribalAffiliation";

            string undernewstudentcontactsruleothertable = "StuContactRefOther";

            string Table = SqlTableDefinitions.GetAYearTablename("Students");

            // Read before anything reloads the drop-down, so the primary choice shown on screen
            // decides the primary flag of each inserted row.
            string primaryTribalAffiliation = ddl_primary_tribal_affiliation.SelectedValue;

            string TableAudit = "parent";


            string codesValue = string.Empty;
            string update_sql = string.Empty;


            // All rows are deleted and rebuilt from the controls. This also removes rows written
            // earlier by the ItemChecked handler, which are inserted again below only if still
            // checked.
            update_sql += "DELETE FROM " + tribalethnicaffiliationsingletable + " WHERE StuRefNum = " + pStuRefNum + ";";

            update_sql += "DELETE FROM " + ancestryethnicoriginsingletable + " WHERE StuRefNum = " + pStuRefNum + ";";

            // Y writes 2 and any other value, including no selection, writes 1. A stored 0 is
            // therefore replaced by 1 after any save. Detail codes are inserted only for a yes
            // answer.
            if (rbl_hispanic.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityHispanic = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
                for (int y = 0; y < cbl_hispanic.Items.Count; y++)
                {
                    if (cbl_hispanic.Items[y].Selected == true)
                    {
                        codesValue = cbl_hispanic.Items[y].Value;
                        update_sql += "INSERT INTO " + ancestryethnicoriginsingletable +
                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            "'" + codesValue.Replace("'", "''") + "'" + ", " +
                            "'" + TableAudit + "'" + ", " +
                            "NOW()" + ");";
                    }
                }
            }
            else
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityHispanic = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            if (rbl_american_indian.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityIndian = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

                for (int y = 0; y < cbl_american_indian.Items.Count; y++)
                {
                    if (cbl_american_indian.Items[y].Selected == true)
                    {
                        string kTribalCode = cbl_american_indian.Items[y].Value;
                        // The flag is written into the SQL as the text True or False produced by
                        // bool.ToString().
                        bool isPrimaryTribalAffiliation = (kTribalCode == primaryTribalAffiliation);
                        // The Other checkbox is skipped because the codes it stands for are
                        // inserted from the combo box loop below.
                        if (kTribalCode != "Other")
                        {
                            update_sql += "INSERT INTO " + tribalethnicaffiliationsingletable +
                            " (StuRefNum, IsPrimaryTribalAffiliation, TribalCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            isPrimaryTribalAffiliation.ToString() + ", " +
                            "'" + kTribalCode.Replace("'", "''") + "'" + ", " +
                            "'" + TableAudit + "'" + ", " +
                            "NOW()" + ");";
                        }
                    }
                }

                // The combo box never holds a named tribal code, so no code is inserted twice by
                // the two loops.
                foreach (RadComboBoxItem liTribalAffil in this.rcb_other_tribal_affiliation.Items)
                {
                    if (liTribalAffil.Checked == true)
                    {
                        string kTribalCode = liTribalAffil.Value;
                        bool isPrimaryTribalAffiliation = (kTribalCode == primaryTribalAffiliation);
                        update_sql += "INSERT INTO " + tribalethnicaffiliationsingletable +
                            " (StuRefNum, IsPrimaryTribalAffiliation, TribalCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            isPrimaryTribalAffiliation.ToString() + ", " +
                            "'" + kTribalCode.Replace("'", "''") + "'" + ", " +
                            "'" + TableAudit + "'" + ", " +
                            "NOW()" + ");";
                    }
                }
            }
            else
            {
                // When the answer is not Y, no tribal rows are inserted, so the earlier delete
                // leaves the student with none.
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityIndian = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            if (rbl_asian.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityAsian = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
                for (int y = 0; y < cbl_asian.Items.Count; y++)
                {
                    if (cbl_asian.Items[y].Selected == true)
                    {
                        codesValue = cbl_asian.Items[y].Value;
                        update_sql += "INSERT INTO " + ancestryethnicoriginsingletable +
                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            "'" + codesValue.Replace("'", "''") + "'" + ", " +
                            "'" + TableAudit + "'" + ", " +
                            "NOW()" + ");";
                    }
                }
            }
            else
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityAsian = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            if (rbl_black.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityBlack = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
                for (int y = 0; y < cbl_black.Items.Count; y++)
                {
                    if (cbl_black.Items[y].Selected == true)
                    {
                        codesValue = cbl_black.Items[y].Value;
                        update_sql += "INSERT INTO " + ancestryethnicoriginsingletable +
                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" +
                            pStuRefNum + ", " +
                            "'" + codesValue.Replace("'", "''") + "'" + ", " +
                            "'" + TableAudit + "'" + ", " +
                            "NOW()" + ");";
                    }
                }
            }
            else
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityBlack = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            // Pacific Islander and White have no detail list, so only their flags are written.
            if (rbl_pacific.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityPacificIslander = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }
            else
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityPacificIslander = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            if (rbl_white.SelectedValue == "Y")
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityWhite = " + 2 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }
            else
            {
                update_sql += "UPDATE " + undernewstudentcontactsruleothertable + " SET EthnicityWhite = " + 1 + " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }

            // Appended last so the check date is set in the same batch as the answers.
            string update_stu_sql = "UPDATE " + Table + " SET LastStuEthnicityCheckDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";

            string update_sql_transaction = update_sql + update_stu_sql;

            if (update_sql_transaction != "")
            {
                // The deletes, updates and inserts all go in one call to RunNonQueryTransaction.
                DataAccess.RunNonQueryTransaction(update_sql_transaction);
            }
        }

        /// <summary>
        /// Saves the current student and moves to the next one. After the last student it hides the
        /// form and shows the finished panel, leaving pCurStuIdx equal to pNumStudents.
        /// </summary>
        protected void btn_next_Click(object sender, EventArgs e)
        {
            if (ValidateTribalAffiliations())
            {
                //Audit and Save Data
                UpdateAncestryEthnicOrigin();

                btn_back.Enabled = true;

                // For example, with 2 students, Next at index 1 moves the index to 2, which is not
                // less than 2, so the finished branch runs.
                pCurStuIdx++;

                if (pCurStuIdx < pNumStudents)
                {
                    //Load new student
                    pStuRefNum = studentsOfParent.Rows[pCurStuIdx]["StuRefNum"].ToString();
                    LoadAncestryEthnicOrigin();
                    LoadTribalAffiliationsOther();
                    LoadPrimaryTribalAffiliation();
                }
                else
                {
                    btn_next.Enabled = false;
                    //Show Next Page Panel
                    pnl_designation_form.Attributes.Add("style", "display: none");
                    pnl_finished.Attributes.Add("style", "display: block");
                }
            }
            else
            {
                // When validation fails nothing is saved and the index does not move. The browser
                // only shows the alert.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                    "PrimaryTribalAffiliationValidatation",
                    "<script language='javascript'>" +
                    "alert('You must specify your primary tribal affiliation.'); </script>",
                    false);
            }
        }

        /// <summary>
        /// Goes back one student. From the finished panel it reloads the last student without
        /// saving, because Next already saved it. Otherwise it saves the current student first.
        /// </summary>
        protected void btn_back_Click(object sender, EventArgs e)
        {
            if (ValidateTribalAffiliations())
            {
                btn_next.Enabled = true;

                // The index equals the count only after Next has finished, so this branch restores
                // the form panel and steps back to the last student.
                if (pCurStuIdx == pNumStudents)
                {   //Load old student last saved data
                    pnl_designation_form.Attributes.Add("style", "display: block");
                    pnl_finished.Attributes.Add("style", "display: none");

                    pCurStuIdx--;
                    pStuRefNum = studentsOfParent.Rows[pCurStuIdx]["StuRefNum"].ToString();
                    LoadAncestryEthnicOrigin();
                    LoadTribalAffiliationsOther();
                    LoadPrimaryTribalAffiliation();
                }
                else if (pCurStuIdx - 1 >= 0)
                {   //Load old student new changes NOT saved
                    UpdateAncestryEthnicOrigin();
                    pCurStuIdx--;
                    //Load new student
                    pStuRefNum = studentsOfParent.Rows[pCurStuIdx]["StuRefNum"].ToString();
                    LoadAncestryEthnicOrigin();
                    LoadTribalAffiliationsOther();
                    LoadPrimaryTribalAffiliation();
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                    "PrimaryTribalAffiliationValidatation",
                    "<script language='javascript'>" +
                    "alert('You must specify your primary tribal affiliation.'); </script>",
                    false);
            }

            //disable back button at start
            if (pCurStuIdx == 0)
            {
                btn_back.Enabled = false;
            }

        }

        /// <summary>
        /// Returns false when the American Indian answer is Y, more than one tribe is chosen, and
        /// the primary drop-down is still not-specified. Named checkboxes other than the Other item
        /// and checked combo items are counted together.
        /// </summary>
        protected bool ValidateTribalAffiliations()
        {

            bool isValid = true;

            short Marker = 0;

            string primaryTribalAffiliation = ddl_primary_tribal_affiliation.SelectedValue;

            if (rbl_american_indian.SelectedValue == "Y")
            {
                for (int y = 0; y < cbl_american_indian.Items.Count; y++)
                {
                    if (cbl_american_indian.Items[y].Selected == true)
                    {
                        if (cbl_american_indian.Items[y].Value != "Other")
                        {
                            Marker++;
                        }
                    }
                }

                foreach (RadComboBoxItem liTribalAffil in this.rcb_other_tribal_affiliation.Items)
                {
                    if (liTribalAffil.Checked == true)
                    {
                        string kTribalCode = liTribalAffil.Value;
                        Marker++;
                    }
                }
            }

            // For example, two named tribes checked with Not Specified as primary gives Marker 2
            // and fails. One named tribe plus one combo item also fails. A single tribe passes
            // whatever the drop-down shows.
            if (((Marker > 1)) && (primaryTribalAffiliation == "not-specified"))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Copies the previous student's saved ethnicity flags and ancestry codes onto the current
        /// student, then reloads the form from the database. Tribal affiliation rows are not copied
        /// or changed.
        /// </summary>
        protected void lb_copy_designation_data_OnClick(object sender, EventArgs e)
        {
            string disclosureOfTribalAffiliationTable = "ancestryEthnicOrigin";
            string studentSQTCTable = "StuContactRefOther";
            string TableAudit = "parent";

            // Assumes pCurStuIdx is at least 1. Only the link's visibility rule in
            // LoadAncestryEthnicOrigin guarantees this.
            int index_of_student_to_copy_data = (pCurStuIdx - 1);
            string strAltStuRefNum = studentsOfParent.Rows[index_of_student_to_copy_data]["StuRefNum"].ToString();

            //Get Data from studentSQTCTable
            DataTable dtCopiedStuContactRefOther = DataAccess.RunSqlQuerywithDataTable(
                "SELECT" +
                " EthnicityHispanic " +
                ", EthnicityIndian " +
                ", EthnicityAsian" +
                ", EthnicityBlack" +
                ", EthnicityPacificIslander " +
                ", EthnicityWhite " +
                ", EthnicityNorthAmericanIndian " +
                " FROM " +
                studentSQTCTable +
                " WHERE StuRefNum = " + strAltStuRefNum +
                ";");

            // All seven flags are copied, including EthnicityNorthAmericanIndian, which this page
            // otherwise never reads or writes. The previous student must have a StuContactRefOther
            // row, or Rows[0] fails.
            string strUpdateStuContactRef = "UPDATE " + studentSQTCTable +
                " SET EthnicityHispanic = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityHispanic"]).ToString() +
                " , EthnicityIndian = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityIndian"]) +
                " , EthnicityAsian = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityAsian"]) +
                " , EthnicityBlack = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityBlack"]) +
                " , EthnicityPacificIslander = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityPacificIslander"]) +
                " , EthnicityWhite = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityWhite"]) +
                " , EthnicityNorthAmericanIndian = " + Convert.ToInt32(dtCopiedStuContactRefOther.Rows[0]["EthnicityNorthAmericanIndian"]) +
                " WHERE StuRefNum = " + pStuRefNum +
                ";";

            //Get Data from disclosureOfTribalAffiliationTable
            DataTable dtCopiedAncestry = DataAccess.RunSqlQuerywithDataTable(
                "SELECT" +
                " AncestryCode" +
                " FROM " +
                disclosureOfTribalAffiliationTable +
                " WHERE StuRefNum = " + strAltStuRefNum +
                ";");

            string strAncestryAndEthnicOriginSingle = string.Empty;
            for (int y = 0; y < dtCopiedAncestry.Rows.Count; y++)
            {
                string kAncestryCode = dtCopiedAncestry.Rows[y]["AncestryCode"].ToString();
                strAncestryAndEthnicOriginSingle +=
                    " INSERT INTO " + disclosureOfTribalAffiliationTable +
                    " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES (" +
                    pStuRefNum + ", " +
                    "'" + kAncestryCode.Replace("'", "''") + "'" + ", " +
                    "'" + TableAudit + "'" + ", " +
                    "NOW()" + ");";
            }

            // Clears the current student's ancestry codes so that the copied codes replace them
            // instead of adding to them.
            string deleteTribalInstance =
                    "DELETE FROM " + disclosureOfTribalAffiliationTable +
                    " WHERE StuRefNum = " + pStuRefNum + ";";

            // The delete has to sit between the flag update and the inserts. Placing it after the
            // inserts would remove the codes just copied.
            string strUpdateSQL = strUpdateStuContactRef + deleteTribalInstance + strAncestryAndEthnicOriginSingle;

            if (strUpdateSQL != "")
            {
                DataAccess.RunNonQueryTransaction(strUpdateSQL);
            }

            // Reloading shows the copied answers. Any unsaved edits on the form for this student
            // are discarded.
            LoadAncestryEthnicOrigin();
            LoadTribalAffiliationsOther();
            LoadPrimaryTribalAffiliation();

            update_panel_main.Update();
        }

        /////////////////////////////////////////////
        //   RADIO BUTTON CHANGE EVENTS
        /////////////////////////////////////////////
        protected void rbl_hispanic_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Each radio handler follows the same pattern. Yes enables that question's detail
            // list, No disables and clears it, and either answer enables the next question in the
            // order Hispanic, American Indian, Asian, Black, Pacific Islander, White.
            if (rbl_hispanic.SelectedValue == "Y")
            {
                cbl_hispanic.Enabled = true;
                rbl_american_indian.Enabled = true;
            }
            else
            {
                // Clearing the checkboxes writes nothing. The saved codes go only when
                // UpdateAncestryEthnicOrigin next rewrites the student.
                cbl_hispanic.Enabled = false;
                cbl_hispanic.Items[0].Selected = false;
                cbl_hispanic.Items[1].Selected = false;
                cbl_hispanic.Items[2].Selected = false;
                cbl_hispanic.Items[3].Selected = false;
                cbl_hispanic.Items[4].Selected = false;
                cbl_hispanic.Items[5].Selected = false;
                cbl_hispanic.Items[6].Selected = false;
                cbl_hispanic.Items[7].Selected = false;
                cbl_hispanic.Items[8].Selected = false;
                cbl_hispanic.Items[9].Selected = false;
                rbl_american_indian.Enabled = true;
            }
        }


        protected void rbl_american_indian_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rbl_american_indian.SelectedValue == "Y")
            {
                cbl_american_indian.Enabled = true;
                rbl_asian.Enabled = true;
            }
            else
            {
                // Besides the 13 checkboxes, the combo box checks are cleared on screen only. The
                // tribal rows saved by ItemChecked stay in the database until the next
                // UpdateAncestryEthnicOrigin deletes them and, with the answer no longer Y,
                // inserts none.
                cbl_american_indian.Enabled = false;
                cbl_american_indian.Items[0].Selected = false;
                cbl_american_indian.Items[1].Selected = false;
                cbl_american_indian.Items[2].Selected = false;
                cbl_american_indian.Items[3].Selected = false;
                cbl_american_indian.Items[4].Selected = false;
                cbl_american_indian.Items[5].Selected = false;
                cbl_american_indian.Items[6].Selected = false;
                cbl_american_indian.Items[7].Selected = false;
                cbl_american_indian.Items[8].Selected = false;
                cbl_american_indian.Items[9].Selected = false;
                cbl_american_indian.Items[10].Selected = false;
                cbl_american_indian.Items[11].Selected = false;
                cbl_american_indian.Items[12].Selected = false;
                foreach (RadComboBoxItem kTribalNode in this.rcb_other_tribal_affiliation.Items)
                {
                    kTribalNode.Checked = false;
                }

                rbl_asian.Enabled = true;
            }
        }

        protected void rbl_asian_OnSelectedIndexChanged(object sender, EventArgs e)
        {

            // Same pattern as the Hispanic handler, with 11 detail items, and it opens the Black
            // question.
            if (rbl_asian.SelectedValue == "Y")
            {
                cbl_asian.Enabled = true;
                rbl_black.Enabled = true;

            }
            else
            {
                cbl_asian.Enabled = false;
                cbl_asian.Items[0].Selected = false;
                cbl_asian.Items[1].Selected = false;
                cbl_asian.Items[2].Selected = false;
                cbl_asian.Items[3].Selected = false;
                cbl_asian.Items[4].Selected = false;
                cbl_asian.Items[5].Selected = false;
                cbl_asian.Items[6].Selected = false;
                cbl_asian.Items[7].Selected = false;
                cbl_asian.Items[8].Selected = false;
                cbl_asian.Items[9].Selected = false;
                cbl_asian.Items[10].Selected = false;
                rbl_black.Enabled = true;
            }
        }

        protected void rbl_black_OnSelectedIndexChanged(object sender, EventArgs e)
        {

            // Same pattern with 9 detail items, and it opens the Pacific Islander question.
            if (rbl_black.SelectedValue == "Y")
            {
                cbl_black.Enabled = true;
                rbl_pacific.Enabled = true;
            }
            else
            {
                cbl_black.Enabled = false;
                cbl_black.Items[0].Selected = false;
                cbl_black.Items[1].Selected = false;
                cbl_black.Items[2].Selected = false;
                cbl_black.Items[3].Selected = false;
                cbl_black.Items[4].Selected = false;
                cbl_black.Items[5].Selected = false;
                cbl_black.Items[6].Selected = false;
                cbl_black.Items[7].Selected = false;
                cbl_black.Items[8].Selected = false;
                rbl_pacific.Enabled = true;
            }
        }

        /// <summary>
        /// Pacific Islander has no detail list, so either answer only enables the White question.
        /// </summary>
        protected void rbl_pacific_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            string isAnythingSelected = rbl_pacific.SelectedValue;
            rbl_white.Enabled = true;
        }
    }
}
