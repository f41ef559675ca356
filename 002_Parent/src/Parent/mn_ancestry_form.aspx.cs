using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using LantaVo;

namespace Parent {
    public partial class mn_ancestry_form : System.Web.UI.Page {

        #region Session

        /// <summary>
        /// Kept in ViewState so the list read on the first request is still there on every postback
        /// without querying again; the getter gives null until Page_Load has stored it, and its
        /// rows are indexed by pCurStuIdx.
        /// </summary>
        public DataTable studentsOfParent {
            get {
                DataTable vStudentsOfParent = (DataTable)ViewState["studentsOfParent"];

                if (vStudentsOfParent != null) { return vStudentsOfParent; }
                else { return null; }
            }
            set { ViewState["studentsOfParent"] = value; }
        }

        /// <summary>
        /// Zero-based position of the shown student in studentsOfParent, 0 when unset. It runs from
        /// 0 up to pNumStudents; the value equal to pNumStudents is reached only by Next on the
        /// last student and marks the finished panel, which is exactly what Back checks for.
        /// </summary>
        public int pCurStuIdx {
            get {
                if (ViewState["pCurStuIdx"] == null) { return 0; }
                else { return (int)ViewState["pCurStuIdx"]; }
            }
            set { ViewState["pCurStuIdx"] = value; }
        }

        /// <summary>
        /// Reference number of the shown student, used in the WHERE clause of every read and write
        /// on this page. Each place that moves pCurStuIdx to a row re-reads it from
        /// studentsOfParent, so the two stay in step; a save must happen before it changes or the
        /// answers land on the wrong student.
        /// </summary>
        public Int64 pStuRefNum {
            get {
                if (ViewState["pStuRefNum"] == null) { return 0; }
                else { return (Int64)ViewState["pStuRefNum"]; }
            }
            set { ViewState["pStuRefNum"] = value; }
        }

        /// <summary>
        /// Row count of studentsOfParent taken on the first request. With 3 students, indexes 0, 1
        /// and 2 show the form and index 3 shows the finished panel.
        /// </summary>
        public int pNumStudents {
            get {
                if (ViewState["pNumStudents"] == null) { return 0; }
                else { return (int)ViewState["pNumStudents"]; }
            }
            set { ViewState["pNumStudents"] = value; }
        }

        #endregion

        #region Registration Proper

        /// <summary>
        /// Setup runs only on the first request: on postbacks the radio and check lists carry the
        /// parent's choices, and reloading here would overwrite them from the database before the
        /// click handlers read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {

            if (!Page.IsPostBack) {
                // AcceptChanges marks all rows as unchanged; the table is only read after this.
                studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
                studentsOfParent.AcceptChanges();

                pNumStudents = studentsOfParent.Rows.Count;
                pCurStuIdx = 0;                                                                         // Start off assuming only one student. Change (increment) when we update data with ancestry.
                // Row 0 must exist: a parent with no students makes this indexer throw before the
                // form is shown.
                pStuRefNum = Convert.ToInt64(studentsOfParent.Rows[0]["StuRefNum"]);                    // "current" student ref num

                // No earlier student exists at index 0, so Back starts disabled and btn_next_Click
                // turns it on.
                btn_back.Enabled = false;


                LoadAncestryEthnicOrigin();

            }

        }



        /// <summary>
        /// Fills the form from the database for pStuRefNum, so callers must set that property
        /// first. It sets the labels, the radio selections and enabled states, the building names
        /// and the check boxes, clearing the boxes first so ticks from the previous student do not
        /// carry over.
        /// </summary>
        protected void LoadAncestryEthnicOrigin() {

            // The copy link needs a previous student at pCurStuIdx - 1 to read from; with 3
            // students it is hidden on index 0 and shown on indexes 1 and 2, and a parent with a
            // single student never sees it.
            if ((pNumStudents > 1) && (pCurStuIdx > 0)) {
                ph_copy_designation_data.Visible = true;                                                // only supply link if more than one student of parent(s) has not completed this form

            }
            else {
                ph_copy_designation_data.Visible = false;

            }

            // Only the students table name comes from GetAYearTablename; the other three are fixed
            // names, the codes table being static_ancestryEthnicOriginCodes.
            string vStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string vAncestryEthnicOriginTableName = "ancestryEthnicOrigin";
            string vAncestryEthnicOriginCodesTableName = "static_" + vAncestryEthnicOriginTableName + "Codes";
            string vStudentContactRefOtherTableName = "StuContactRefOther";

            // Puts focus on the first question in the chain.
            rbl_hispanic.Focus();
            // The inner JOIN needs a StuContactRefOther row for the student, or the result is
            // empty and Rows[0] below throws. The LEFT JOINs return one row per stored ancestry
            // code with the student and flag columns repeated on each, or a single row with null
            // codes when none are stored; a student with hl-mexican and as-korean stored gives two
            // rows.
            DataTable dtGetStudentInfo = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                   "s.FirstName , s.MiddleName , s.LastName , " +
                   "DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS DateOfBirth , " +
                   "s.DbBuildingNumber , " +
                   "scro.EthnicityHispanic , scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , " +
                   "scro.EthnicityPacificIslander , scro.EthnicityWhite , scro.EthnicityNorthAmericanIndian , " +
                   "a.AutoSequenceID , a.AncestryCode , ac.AncestryDescription " +
                "FROM " + vStudentsTableName + " s " +
                "JOIN " + vStudentContactRefOtherTableName + " scro ON s.StuRefNum = scro.StuRefNum " +
                "LEFT JOIN " + vAncestryEthnicOriginTableName + " a ON s.StuRefNum = a.StuRefNum " +
                "LEFT JOIN " + vAncestryEthnicOriginCodesTableName + " ac ON ac.AncestryCode = a.AncestryCode " +
                "WHERE s.StuRefNum = " + pStuRefNum.ToString() + ";"
            );
            

            // Student and flag columns are the same on every joined row, so row 0 serves for the
            // labels and all the flags.
            lbl_first_name_designation_form_data.Text = dtGetStudentInfo.Rows[0]["FirstName"].ToString();
            lbl_middle_name_designation_form_data.Text = dtGetStudentInfo.Rows[0]["MiddleName"].ToString();
            lbl_last_name_designation_form_data.Text = dtGetStudentInfo.Rows[0]["LastName"].ToString();
            lbl_date_of_birth_designation_form_data.Text = dtGetStudentInfo.Rows[0]["DateOfBirth"].ToString();
            

            // Hispanic is the first question in the chain, so it is enabled for every student;
            // later questions depend on the one before them.
            rbl_hispanic.Enabled = true;            
            int iEthnicityHispanic = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityHispanic"]);

            // A flag outside 0, 1 and 2 matches no case and leaves the selections from the last
            // load in place. Item 0 is Yes and item 1 is No in every radio list this method sets.
            switch (iEthnicityHispanic)
            {
                case 0:     // "Don't know"
                    rbl_hispanic.Items[0].Selected = false;
                    rbl_hispanic.Items[1].Selected = false;
                    cbl_hispanic.Enabled = false;
                    break;
                case 1:     // No
                    rbl_hispanic.Items[0].Selected = false;
                    rbl_hispanic.Items[1].Selected = true;      // select No
                    cbl_hispanic.Enabled = false;
                    break;
                case 2:     // Yes
                    rbl_hispanic.Items[0].Selected = true;      // select Yes
                    rbl_hispanic.Items[1].Selected = false;
                    cbl_hispanic.Enabled = true;
                    break;
            }

            // This flag is two-valued, 0 for No and 1 for Yes, and both cases enable the question
            // while only Yes opens its detail list; either way the don't-know case of the next
            // question below finds this one enabled.
            int iEthnicityNorthAmericanIndian = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityNorthAmericanIndian"]);

            switch (iEthnicityNorthAmericanIndian)
            {
                case 0:     // No
                    rbl_american_indian.Enabled = true;
                    rbl_american_indian.Items[0].Selected = false;
                    rbl_american_indian.Items[1].Selected = true;      // select No
                    cbl_american_indian.Enabled = false;
                    break;
                case 1:     // Yes
                    rbl_american_indian.Enabled = true;
                    rbl_american_indian.Items[0].Selected = true;      // select Yes
                    rbl_american_indian.Items[1].Selected = false;
                    cbl_american_indian.Enabled = true;
                    break;
            }


            // From here on, a don't-know case copies the enabled state of the question before it,
            // while an answered No or Yes enables its question directly; a saved answer therefore
            // always reopens its own question, and unanswered ones open only as far as the chain
            // reaches, with the radio handlers opening the rest one at a time.
            int iEthnicityIndian = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityIndian"]);

            switch (iEthnicityIndian) {         // American Indian
                case 0:              // "Don't know"

                    if (rbl_american_indian.Enabled) { rbl_american_indian_sc.Enabled = true; }
                    else { rbl_american_indian_sc.Enabled = false; }

                    rbl_american_indian_sc.Items[0].Selected = false;
                    rbl_american_indian_sc.Items[1].Selected = false;
                    break;
                case 1:              // No
                    rbl_american_indian_sc.Enabled = true;
                    rbl_american_indian_sc.Items[0].Selected = false;
                    rbl_american_indian_sc.Items[1].Selected = true;      // select No

                    break;
                case 2:              // Yes
                    rbl_american_indian_sc.Enabled = true;
                    rbl_american_indian_sc.Items[0].Selected = true;      // select Yes
                    rbl_american_indian_sc.Items[1].Selected = false;

                    break;
            }


            int iEthnicityAsian = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityAsian"]);

            switch (iEthnicityAsian) {         // "Asian" is under Ethnicities so rbl and cbl relate here
                case 0:              // "Don't know"

                    if (rbl_american_indian_sc.Enabled) { rbl_asian.Enabled = true; }   // if people are pressing the link to add names, then we need to make sure that all the radio buttons are chosen in order
                    else { rbl_asian.Enabled = false; }

                    rbl_asian.Enabled = false;
                    rbl_asian.Items[0].Selected = false;
                    rbl_asian.Items[1].Selected = false;
                    cbl_asian.Enabled = false;

                    break;
                case 1:              // No
                    rbl_asian.Enabled = true;
                    rbl_asian.Items[0].Selected = false;
                    rbl_asian.Items[1].Selected = true;      // select No
                    cbl_asian.Enabled = false;

                    break;
                case 2:              // Yes
                    rbl_asian.Enabled = true;
                    rbl_asian.Items[0].Selected = true;      // select Yes
                    rbl_asian.Items[1].Selected = false;
                    cbl_asian.Enabled = true;

                    break;
            }

            int iEthnicityBlack = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityBlack"]);

            switch (iEthnicityBlack) {         // African American
                case 0:              // "Don't know"

                    // Black follows the enabled state of the Asian question when its own flag is
                    // don't-know, the same chaining as above.
                    if (rbl_asian.Enabled) { rbl_black.Enabled = true; }  
                    else { rbl_black.Enabled = false; }

                    rbl_black.Items[0].Selected = false;
                    rbl_black.Items[1].Selected = false;
                    cbl_black.Enabled = false;

                    break;
                case 1:              // No
                    rbl_black.Enabled = true;
                    rbl_black.Items[0].Selected = false;
                    rbl_black.Items[1].Selected = true;      // select No
                    cbl_black.Enabled = false;

                    break;
                case 2:              // Yes
                    rbl_black.Enabled = true;
                    rbl_black.Items[0].Selected = true;      // select Yes
                    rbl_black.Items[1].Selected = false;
                    cbl_black.Enabled = true;

                    break;
            }
            int iEthnicityPacificIslander = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityPacificIslander"]);

            // Pacific Islander and White have no detail check list, so their cases only set the
            // radio list.
            switch (iEthnicityPacificIslander) {         // Pacific Islander
                case 0:              // "Don't know"

                    if(rbl_black.Enabled) { rbl_pacific.Enabled = true; }
                    else { rbl_pacific.Enabled = false; }

                    rbl_pacific.Items[0].Selected = false;
                    rbl_pacific.Items[1].Selected = false;

                    break;
                case 1:              // No
                    rbl_pacific.Enabled = true;
                    rbl_pacific.Items[0].Selected = false;
                    rbl_pacific.Items[1].Selected = true;      // select No

                    break;
                case 2:              // Yes
                    rbl_pacific.Enabled = true;
                    rbl_pacific.Items[0].Selected = true;      // select Yes
                    rbl_pacific.Items[1].Selected = false;

                    break;
            }

            int iEthnicityWhite = Convert.ToInt32(dtGetStudentInfo.Rows[0]["EthnicityWhite"]);

            switch (iEthnicityWhite) {         // White
                case 0:              // "Don't know"

                    if (rbl_pacific.Enabled) { rbl_white.Enabled = true; }    
                    else { rbl_white.Enabled = false; }

                    rbl_white.Items[0].Selected = false;
                    rbl_white.Items[1].Selected = false;

                    break;
                case 1:              // No
                    rbl_white.Enabled = true;
                    rbl_white.Items[0].Selected = false;
                    rbl_white.Items[1].Selected = true;      // select No

                    break;
                case 2:              // Yes
                    rbl_white.Enabled = true;
                    rbl_white.Items[0].Selected = true;      // select Yes
                    rbl_white.Items[1].Selected = false;

                    break;
            }
           
            // DbBuildingNumber is left-padded to three digits before the lookup, so 7 becomes 007
            // and 123 is unchanged; the district name comes from the specs entry at index 0, not
            // from the student's row.
            string vDbBuildingNumber = dtGetStudentInfo.Rows[0]["DbBuildingNumber"].ToString();
            lbl_district_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;   // district ;
            lbl_school_designation_form_data.Text = Lic_Specs.GetABuildingSpecsByBldgNum(vDbBuildingNumber.PadLeft(3, '0')).lic_Name;




            

            // clear out check boxes before assigning (ensures no cross-contamination from student to student and keeps them blank if not selected in db)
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

            


            // Each clear block hard-codes the item count of its list: 10 Hispanic, 6 American
            // Indian, 11 Asian and 9 Black. Adding or removing an item in the markup means
            // changing these blocks, the code switch below and the matching radio handler, or an
            // index past the end throws ArgumentOutOfRangeException.
            cbl_american_indian.Items[0].Selected = false;
            cbl_american_indian.Items[1].Selected = false;
            cbl_american_indian.Items[2].Selected = false;
            cbl_american_indian.Items[3].Selected = false;
            cbl_american_indian.Items[4].Selected = false;
            cbl_american_indian.Items[5].Selected = false;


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


            for (int ia = 0; ia < dtGetStudentInfo.Rows.Count; ia++) {             // for each row in student's data check which checkboxes need to be checked

                // Each stored code string selects one fixed item position; unknown codes, and the
                // empty string from a null AncestryCode, match nothing. UpdateAncestryEthnicOrigin
                // saves the ticked items' Value strings, so for a saved tick to come back, each
                // item's Value must equal the literal here that maps to its position.
                switch (dtGetStudentInfo.Rows[ia]["AncestryCode"].ToString()) { 
                    case "hl-notindicated":
                        cbl_hispanic.Items[0].Selected = true;
                        break;

                    case "hl-guatemalan":
                        cbl_hispanic.Items[1].Selected = true;
                        break;

                    case "hl-salvadoran":
                        cbl_hispanic.Items[2].Selected = true;
                        break;

                    case "hl-other":
                        cbl_hispanic.Items[3].Selected = true;
                        break;

                    case "hl-colombian":
                        cbl_hispanic.Items[4].Selected = true;
                        break;

                    case "hl-mexican":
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




                    // Codes are grouped by prefix, hl, ai, as and bl, and each group drives
                    // exactly one check list.
                    case "ai-notindicated":
                        cbl_american_indian.Items[0].Selected = true;
                        break;

                    case "ai-cherokee":
                        cbl_american_indian.Items[1].Selected = true;
                        break;

                    case "ai-other":
                        cbl_american_indian.Items[2].Selected = true;
                        break;

                    case "ai-ojibwe":
                        cbl_american_indian.Items[3].Selected = true;
                        break;

                    case "ai-dakota":
                        cbl_american_indian.Items[4].Selected = true;
                        break;

                    case "ai-unknown":
                        cbl_american_indian.Items[5].Selected = true;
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

        }


        #endregion


        #region Update Procedures

        /// <summary>
        /// Saves the shown answers for pStuRefNum by building one SQL batch as text: flag UPDATE
        /// statements collect in vAction1 and one INSERT per ticked detail box collects in
        /// vAction2. The batch deletes the student's stored ancestry codes first and then inserts
        /// the ticked ones, so after saving the stored codes are exactly the boxes ticked now;
        /// without the DELETE each save would add the same codes again.
        /// </summary>
        protected void UpdateAncestryEthnicOrigin() {

            string vAncestryEthnicOriginTableName = "ancestryEthnicOrigin";
            string vStudentContactRefOtherTableName = "StuContactRefOther";
            string vStudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
            // Every inserted ancestry row records this fixed string as UpdateUsername.
            string vParentUsername = "parent";
            string vAncestryCode = "";

            string vAction1 = "";
            string vAction2 = "";

            string vActionTracking;



            // Only Y stores 2 and saves the Hispanic detail boxes; No and an unanswered list,
            // whose SelectedValue is an empty string, both store 1.
            if (rbl_hispanic.SelectedValue == "Y") {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityHispanic = 2" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

                // One INSERT per ticked box: ticking items 1 and 5 appends two statements, each
                // ending in a semicolon so they chain in the batch.
                for (int ib = 0; ib < cbl_hispanic.Items.Count; ib++) {                         // check if each item is selected, if it is, add to where it needs to go.

                    if (cbl_hispanic.Items[ib].Selected) {
                        // The item value is escaped with MySqlHelper.EscapeString before it is
                        // placed between single quotes in the statement.
                        vAncestryCode = MySqlHelper.EscapeString(cbl_hispanic.Items[ib].Value);

                        vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName +
                                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES " +
                                            " (" + pStuRefNum.ToString() + ", '" + vAncestryCode + "', '" + vParentUsername + "', NOW());";
                    }
                }
            }
            else {
                
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityHispanic = 1" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
               
            }

            // NORTH AMERICAN INDIAN

            if (rbl_american_indian.SelectedValue == "N" && rbl_american_indian_sc.SelectedValue == "N") {

                // The four ifs cover the Y and N pairs of the two American Indian questions:
                // EthnicityIndian becomes 2 if either is Y and 1 if both are N,
                // EthnicityNorthAmericanIndian mirrors rbl_american_indian as 1 or 0, and detail
                // boxes are inserted only when rbl_american_indian is Y. If either list has no
                // selection none of the four matches, so both columns keep their stored values
                // while the DELETE still drops the stored ai- codes.
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                         " SET EthnicityIndian = 1" +
                         " , EthnicityNorthAmericanIndian = 0" +
                         " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

            }
            
            // Yes to the first question with No to the second stores EthnicityIndian as 2, the
            // same as both Yes.
            if (rbl_american_indian.SelectedValue == "Y" && rbl_american_indian_sc.SelectedValue == "N") {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityIndian = 2" +
                                        " , EthnicityNorthAmericanIndian = 1" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

                for (int ib = 0; ib < cbl_american_indian.Items.Count; ib++) {                        

                    if (cbl_american_indian.Items[ib].Selected) {
                        vAncestryCode = MySqlHelper.EscapeString(cbl_american_indian.Items[ib].Value);

                        vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName +
                                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES " +
                                            " (" + pStuRefNum.ToString() + ", '" + vAncestryCode + "', '" + vParentUsername + "', NOW());";
                    }
                }
            }

            // No detail boxes are saved in this case because rbl_american_indian is N.
            if (rbl_american_indian.SelectedValue == "N" && rbl_american_indian_sc.SelectedValue == "Y") {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                         " SET EthnicityIndian = 2" +
                         " , EthnicityNorthAmericanIndian = 0" +
                         " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            }

            if (rbl_american_indian.SelectedValue == "Y" && rbl_american_indian_sc.SelectedValue == "Y") {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityIndian = 2" +
                                        " , EthnicityNorthAmericanIndian = 1" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

                for (int ib = 0; ib < cbl_american_indian.Items.Count; ib++) {
                    
                    if (cbl_american_indian.Items[ib].Selected) {
                        vAncestryCode = MySqlHelper.EscapeString(cbl_american_indian.Items[ib].Value);

                        vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName +
                                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES " +
                                            " (" + pStuRefNum.ToString() + ", '" + vAncestryCode + "', '" + vParentUsername + "', NOW());";
                    }
                }
            }


            // ASIAN

            if (rbl_asian.SelectedValue == "Y") {

                // Asian follows the Hispanic pattern: Y stores 2 and inserts the ticked Asian
                // boxes, anything else stores 1.
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityAsian = 2" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

                for (int ib = 0; ib < cbl_asian.Items.Count; ib++) {
                    
                    if (cbl_asian.Items[ib].Selected) {
                        vAncestryCode = MySqlHelper.EscapeString(cbl_asian.Items[ib].Value);

                        vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName +
                                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES " +
                                            " (" + pStuRefNum.ToString() + ", '" + vAncestryCode + "', '" + vParentUsername + "', NOW());";
                    }
                }
            }
            else {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                        " SET EthnicityAsian = 1" +
                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            }







            // BLACK 

            if (rbl_black.SelectedValue == "Y") {

                // Same pattern for Black: only Y keeps its detail boxes, since the DELETE at the
                // end clears every stored code first.
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityBlack = 2" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

                for (int ib = 0; ib < cbl_black.Items.Count; ib++) {                                 
                    
                    if (cbl_black.Items[ib].Selected) {
                        vAncestryCode = MySqlHelper.EscapeString(cbl_black.Items[ib].Value);

                        vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName +
                                            " (StuRefNum, AncestryCode, UpdateUsername, UpdateDate) VALUES " +
                                            " (" + pStuRefNum.ToString() + ", '" + vAncestryCode + "', '" + vParentUsername + "', NOW());";
                    }
                }
            }
            else {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                        " SET EthnicityBlack = 1" +
                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            }







            // PACIFIC ISLANDER

            if (rbl_pacific.SelectedValue == "Y") {

                // Pacific Islander has no detail list, so only the flag is written: 2 for Y, 1 for
                // N or no selection.
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityPacificIslander = 2" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

            }
            else {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                        " SET EthnicityPacificIslander = 1" +
                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            }



            // WHITE 

            if (rbl_white.SelectedValue == "Y") {

                // White is handled like Pacific Islander, flag only.
                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                                        " SET EthnicityWhite = 2" +
                                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";

            }
            else {

                vAction1 = vAction1 + "UPDATE " + vStudentContactRefOtherTableName +
                        " SET EthnicityWhite = 1" +
                        " , UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            }



            // Order matters: the DELETE must run before vAction2 or the freshly inserted codes
            // would be removed with the old ones. The last statement stamps
            // LastStuEthnicityCheckDate on the year's students table; for a student saved as
            // Hispanic Y with one box ticked and every other question answered N, the batch is one
            // DELETE, one INSERT, six flag UPDATEs and this UPDATE.
            vActionTracking = "DELETE FROM " + vAncestryEthnicOriginTableName + " WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            vActionTracking = vActionTracking + vAction2 + vAction1;
            vActionTracking = vActionTracking + "UPDATE " + vStudentsTableName + " SET LastStuEthnicityCheckDate = NOW() WHERE " +
                            "StuRefNum = " + pStuRefNum.ToString() + ";";

            if (vActionTracking != "") {
                // The whole assembled batch is handed to RunNonQueryTransaction in a single call.
                TelmeLio.DataAccess.RunNonQueryTransaction(vActionTracking);
            }
        }


        #endregion Update Procedures




        #region Controls

        /// <summary>
        /// Saves first because UpdateAncestryEthnicOrigin writes to the current pStuRefNum, which
        /// moves to the next student only after the increment. With 2 students: from index 0 it
        /// saves and loads index 1; from index 1 it saves, the index becomes 2, equal to the count,
        /// and the finished panel replaces the form.
        /// </summary>
        protected void btn_next_Click(object sender, EventArgs e) {

            UpdateAncestryEthnicOrigin();

            // After Next the index is at least 1, so Back has a student or the form to return to.
            btn_back.Enabled = true;

            pCurStuIdx++;                   // Increment to the next student

            if (pCurStuIdx < pNumStudents) {
                pStuRefNum = Convert.ToInt64(studentsOfParent.Rows[pCurStuIdx]["StuRefNum"]);
                LoadAncestryEthnicOrigin();
            }
            else {

                btn_next.Enabled = false;

                // The panels are switched with an inline display style, and btn_back_Click
                // reverses these same two styles when it sees the index equal to the count.
                pnl_designation_form.Attributes.Add("style", "display: none");
                pnl_finished.Attributes.Add("style", "display: block");


            }


        }

        /// <summary>
        /// Two cases: from the finished panel (index equal to the count) it shows the form again
        /// and loads the last student without saving, since no form was showing; from the form at
        /// index 1 or more it saves the shown answers before stepping back. At index 0 neither
        /// branch runs. With 3 students, Back from the finished panel goes to index 2, and from
        /// index 2 it saves and goes to index 1.
        /// </summary>
        protected void btn_back_Click(object sender, EventArgs e) {

            btn_next.Enabled = true;

            if (pCurStuIdx == pNumStudents) {
                pnl_designation_form.Attributes.Add("style", "display: block");
                pnl_finished.Attributes.Add("style", "display: none");

                pCurStuIdx--;
                pStuRefNum = Convert.ToInt64(studentsOfParent.Rows[pCurStuIdx]["StuRefNum"]);
                LoadAncestryEthnicOrigin();
            }
            else if ((pCurStuIdx - 1) >= 0) {
                // Saved before the decrement for the same reason as in Next: the write targets the
                // current pStuRefNum.
                UpdateAncestryEthnicOrigin();

                pCurStuIdx--;
                pStuRefNum = Convert.ToInt64(studentsOfParent.Rows[pCurStuIdx]["StuRefNum"]);
                LoadAncestryEthnicOrigin();
            }

            // Reaching the first student turns Back off again, matching its state after the first
            // load.
            if (pCurStuIdx == 0) {
                btn_back.Enabled = false;
            }

        }

        /// <summary>
        /// Copies the previous student's stored data, not the answers on screen, onto the current
        /// student and writes it at once, then reloads the form. It relies on pCurStuIdx being at
        /// least 1, which LoadAncestryEthnicOrigin arranges by showing the link only then; unsaved
        /// selections on the current form are replaced by the reload.
        /// </summary>
        protected void lb_copy_designation_data_OnClick(object sender, EventArgs e) {

            // 4 actions 

            string vAncestryEthnicOriginTableName = "ancestryEthnicOrigin";
            string vStudentContactRefOtherTableName = "StuContactRefOther";
            string vParentUsername = "parent";



            int vStuCopyFromIdx = (pCurStuIdx - 1);        // this is because what was the last is now the current
            // Kept as the string from the DataRow and placed directly into the two SELECTs below.
            string vPreviousPageStuRefNum = studentsOfParent.Rows[vStuCopyFromIdx]["StuRefNum"].ToString();

            DataTable dtStCFVerGetData = DataAccess.RunSqlQuerywithDataTable(
                "SELECT EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , " +
                "EthnicityWhite , EthnicityNorthAmericanIndian FROM " + vStudentContactRefOtherTableName + " WHERE StuRefNum = " + vPreviousPageStuRefNum + ";"
            );

            // All seven flag columns are copied as integers, so a don't-know 0 on the previous
            // student becomes 0 on this one too.
            string vAction1 = "UPDATE " + vStudentContactRefOtherTableName + " SET " +
                            " EthnicityHispanic = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityHispanic"]).ToString() + " , " +
                            " EthnicityIndian = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityIndian"]).ToString() + " , " +
                            " EthnicityAsian = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityAsian"]).ToString() + " , " +
                            " EthnicityBlack = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityBlack"]).ToString() + " , " +
                            " EthnicityPacificIslander = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityPacificIslander"]).ToString() + " , " +
                            " EthnicityWhite = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityWhite"]).ToString() + " , " +
                            " EthnicityNorthAmericanIndian = " + Convert.ToInt32(dtStCFVerGetData.Rows[0]["EthnicityNorthAmericanIndian"]).ToString() + " " +
                            " WHERE StuRefNum = " + pStuRefNum.ToString() + ";";


            // Each of the previous student's ancestry codes becomes one INSERT for the current
            // student; with zero rows no codes are copied and the DELETE below still clears the
            // current ones.
            DataTable dtAae = DataAccess.RunSqlQuerywithDataTable("SELECT AncestryCode FROM " + vAncestryEthnicOriginTableName + " WHERE StuRefNum = " + vPreviousPageStuRefNum + ";");

            string vAction2 = "";
            string vActionParticipationCodes;
            string vAction3;
            string vAction4;

            for (int ib = 0; ib < dtAae.Rows.Count; ib++) {

                string vAaCode = MySqlHelper.EscapeString(dtAae.Rows[ib]["AncestryCode"].ToString());

                vAction2 = vAction2 + "INSERT INTO " + vAncestryEthnicOriginTableName + " (StuRefNum, AncestryCode , UpdateUsername , UpdateDate) VALUES " +
                            "(" + pStuRefNum.ToString() + ", '" + vAaCode + "' , '" + vParentUsername + "' , NOW());";

            }


            // Batch order is the flag UPDATE, the DELETE of the current student's codes, then the
            // copied INSERTs; the DELETE has to precede the INSERTs or the copies would be deleted
            // too.
            vAction3 = "DELETE FROM " + vAncestryEthnicOriginTableName + " WHERE StuRefNum = " + pStuRefNum.ToString() + ";";
            vAction4 = vAction1 + vAction3 + vAction2;

            if (vAction4 != "") {
                DataAccess.RunNonQueryTransaction(vAction4);
            }



            // Reloading reads the rows just written, so the form shows the copied answers and the
            // copy link stays visible for this index.
            LoadAncestryEthnicOrigin();

            // Asks the UpdatePanel to re-render in this partial postback so the reloaded controls
            // reach the browser.
            update_panel_main.Update();

        }








        // -------------------
        // RADIO BUTTON EVENTS
        // -------------------

        protected void rbl_hispanic_OnSelectedIndexChanged(object sender, EventArgs e) {

            // Yes opens the Hispanic detail list; any other choice disables it and unticks all 10
            // boxes, so old ticks do not reappear if Yes is chosen again.
            if (rbl_hispanic.SelectedValue == "Y") {
                cbl_hispanic.Enabled = true;
            } else {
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
            }

            // Answering unlocks the next question; the handlers unlock in the order Hispanic,
            // American Indian, the second American Indian question, Asian, Black, Pacific
            // Islander, White.
            rbl_american_indian.Enabled = true;

        }

        protected void rbl_american_indian_OnSelectedIndexChanged(object sender, EventArgs e) {

            // Same pattern as Hispanic for the six American Indian boxes.
            if (rbl_american_indian.SelectedValue == "Y") {

                cbl_american_indian.Enabled = true;

            } else {

                cbl_american_indian.Enabled = false;

                cbl_american_indian.Items[0].Selected = false;
                cbl_american_indian.Items[1].Selected = false;
                cbl_american_indian.Items[2].Selected = false;
                cbl_american_indian.Items[3].Selected = false;
                cbl_american_indian.Items[4].Selected = false;
                cbl_american_indian.Items[5].Selected = false;

            }

            // Unlocks the second American Indian question, which has no detail list of its own.
            rbl_american_indian_sc.Enabled = true;

        }


        protected void rbl_american_indian_sc_OnSelectedIndexChanged(object sender, EventArgs e) {

            string val = rbl_american_indian_sc.SelectedValue;

            // The effect of this handler is to unlock the Asian question.
            rbl_asian.Enabled = true;

        }



        protected void rbl_asian_OnSelectedIndexChanged(object sender, EventArgs e) {

            // The eleven Asian boxes are cleared when the answer is not Yes.
            if (rbl_asian.SelectedValue == "Y") {

                cbl_asian.Enabled = true;

            } else {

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

            }

            // Unlocks the Black question.
            rbl_black.Enabled = true;

        }

        protected void rbl_black_OnSelectedIndexChanged(object sender, EventArgs e) {

            if (rbl_black.SelectedValue == "Y") {

                // Same pattern for the nine Black boxes.
                cbl_black.Enabled = true;

            } else {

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

            }

            // Unlocks the Pacific Islander question.
            rbl_pacific.Enabled = true;

        }


        protected void rbl_pacific_OnSelectedIndexChanged(object sender, EventArgs e) {

            string val = rbl_pacific.SelectedValue;

            // Unlocks White, the last question in the chain.
            rbl_white.Enabled = true;

        }


        #endregion



    }

}
