/*
 * Shows test scores for a parent's students. On the first load it fills the student drop-down and
 * reads the parent's family reference. When a student is selected and that student's building
 * allows test scores, it builds a two-table DataSet (a student header and the scores) related on
 * StuRefNum and binds it to nested repeaters. Changing the drop-down repeats the access check and
 * binding. State needed across postbacks is kept in ViewState properties, and each drop-down value
 * holds a student reference and a building number joined by '-'.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using TelmeLio;
using MySql.Data.MySqlClient;

public class online_parent_test_scores : System.Web.UI.Page
{
	protected progress ucProgress;
	protected UpdatePanel update_panel_main;
	protected DropDownList ddl_student_names;
	protected Button btn_print;
	protected PlaceHolder ph_access;
	protected Panel pnl_data;
	protected UpdatePanel update_panel_data;
	protected Repeater rpt_student;
	protected PlaceHolder ph_no_access;
	protected Panel pnl_no_access;
	protected Label lbl_no_access;

	#region Page Propertites

	/// <summary>
	/// Kept in ViewState so that later SelectedIndexChanged postbacks still know whether to
	/// translate; returns an empty string until Page_Load sets it.
	/// </summary>
	public string parent_language
	{
		get
		{
			if (ViewState["parent_language"] != null)
				return ViewState["parent_language"].ToString();
			else
				return string.Empty;
		}
		set { ViewState["parent_language"] = value; }
	}
	
	/// <summary>
	/// Limits the student header query to contacts whose FamRefNum matches this parent.
	/// </summary>
	public string pFamRefNum
	{
		get
		{
			if(ViewState["FamRefNum"] != null)
				return ViewState["FamRefNum"].ToString();
			else
				return string.Empty;
		}
		set
		{
			ViewState["FamRefNum"] = value;
		}
	}
	
	/// <summary>
	/// Stored in ViewState, so the DataTable is serialized with the page; it is null until
	/// LoadStudents runs.
	/// </summary>
	public DataTable studentsOfParent
	{
		get
		{
			if (ViewState["studentsOfParent"] != null)
				return (DataTable)ViewState["studentsOfParent"];
			else
				return null;
		}
		set
		{
			ViewState["studentsOfParent"] = value;
		}
	}

	#endregion
	
	/// <summary>
	/// The master page can only be assigned in PreInit; assigning it later in the page lifecycle
	/// throws.
	/// </summary>
	protected void Page_PreInit(object sender, EventArgs e)
	{
		
		if (Common.DetermineMobile())
			Page.MasterPageFile = "~/Mobile.master";
		else
			Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
	}
	
	protected void Page_Load(object sender, EventArgs e)
	{
		if(!Page.IsPostBack)
		{
			// Must run before GetStuRefNum, because the selection comes from this binding; with no
			// students SelectedValue is empty, stu_ref is "", and CheckAccess is skipped by the
			// short-circuit.
			LoadStudents();
			
			pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();		
			
			string stu_ref =	GetStuRefNum();
			
			// Shows the data area by default; CheckAccess switches the placeholders when it runs.
			ph_access.Visible = true;			
			ph_no_access.Visible = false;		
			
			if( (stu_ref.Length >0 ) && CheckAccess() )
			{					

				// Binds only the student rows here; each student's scores are bound in
				// rpt_student_ItemDataBound through the DataSet relation.
				DataSet dsStudentInfo = LoadTestScoreInfo(GetStuRefNum());		
	    		
				rpt_student.DataSource = dsStudentInfo.Tables[0].DefaultView;
				rpt_student.DataBind();
				
			}
			
			// load language
			parent_language = LantaVo.Language.GetDefaultLanguage();
			
			// Runs after CheckAccess so that any label text it set is replaced by the translated
			// text.
			if(parent_language != "en")
			{
				TranslateLanguage();
			}

			update_panel_main.Update();
		}
	}
	
	protected bool CheckAccess()
	{
		// Uses the first admin row for the padded building number; an empty result table makes
		// Rows[0] throw.
		bool TestScoresCheck = 	Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum()).Rows[0]["IsTestScoresCheck"]);

		if(TestScoresCheck)
		{				   
			ph_access.Visible = true;
			ph_no_access.Visible = false;
			
			btn_print.Enabled = true;
		}
		else
		{
			ph_access.Visible = false;			
			ph_no_access.Visible = true;			

			if(!TestScoresCheck)
				lbl_no_access.Text = "Test Scores currently disabled at this student's building.";
			else			
				lbl_no_access.Text = "This feature has been disabled at this student's building.";
				
			btn_print.Enabled = false;
				
		}
		
		return TestScoresCheck;
	}
	
	protected void LoadStudents()
	{		
		studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
			
		ddl_student_names.DataTextField = "FullName";
		// StuRefBuilding is parsed by GetStuRefNum and GetStuBuildingNum, so it has to contain at
		// least one '-'.
		ddl_student_names.DataValueField = "StuRefBuilding";
		ddl_student_names.DataSource = studentsOfParent;
		ddl_student_names.DataBind();
		
	}
	
	protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
	{
		
		// When access is denied the repeater is not rebound, but CheckAccess has already hidden
		// its placeholder.
		if((GetStuRefNum().Length > 0) && CheckAccess())
		{
			
			DataSet dsStudentInfo = LoadTestScoreInfo(GetStuRefNum());
	    		
			rpt_student.DataSource = dsStudentInfo.Tables[0].DefaultView;
			rpt_student.DataBind();
		
		}
		
		if(parent_language != "en")
		{
			TranslateLanguage();
		}

		update_panel_main.Update();
	}
	
	protected DataSet LoadTestScoreInfo(string stu_ref)
	{
		// Students and bus info use per-academic-year table names; the other tables have fixed
		// names.
		string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");
		string tnStudentBusInfo = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
		string tnContacts = "Contacts";
		string tnStuContactRef = "StuContactRef";
		string tnContactsPhones = "ContactsPhones";
		string tnKinder = "static_kindergartengroups";
		string tnTestScores = "TestScores";
		string tnStaticTestCodes = "Static_TestCodes";
		string tnStaticResultTypes = "static_standards_resulttypes";
		string tnStaticTestCategories = "static_test_categories";

		// Both values are escaped before being placed inside quoted SQL literals, and null becomes
		// an empty string.
		string safeStuRef = MySqlHelper.EscapeString(stu_ref ?? string.Empty);
		string safeFamRefNum = MySqlHelper.EscapeString(pFamRefNum ?? string.Empty);
		
		// Returns one row per student–contact link with RecordType 1 for this family. Grade 0
		// shows the kindergarten group description, and the phone is the contact's lowest-Rank
		// entry, with ties broken by ID.
		DataTable dtStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			@" SELECT s.StudentID
					, s.StuRefNum
					, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName
					, CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription 
								 ELSE s.Grade END
						) AS CHAR
					) AS Grade
					, DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth
					, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName
					, c.Address, c.Address2
					, CONCAT(c.City,', ',c.State,'  ',c.Zip) AS 'City State Zip'
					, cph.Number AS Phone
				FROM " + tnStudents + @" s
				     JOIN " + tnStuContactRef + @" scr	ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1
				     JOIN " + tnContacts + @" c			ON scr.FamRefNum = c.FamRefNum
					 LEFT JOIN " + tnKinder + @" s_kg	ON s_kg.KindergartenGroupType = s.KindergartenGroup
					 LEFT JOIN " + tnContactsPhones + @" cph ON cph.FamRefNum = c.FamRefNum 
															AND cph.ID = (SELECT ID FROM " + tnContactsPhones + @" WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,ID LIMIT 1)
				WHERE s.StuRefnum = '" + safeStuRef + @"' AND c.FamRefNum = '" + safeFamRefNum + "';");
		
		// Loads all scores for the student. DateType 0 gives a full date, 1 gives month/year, and
		// any other value gives the year only; rows are sorted by test name and then date.
		DataTable dtTestScores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			@" SELECT t.CategoryNumber,
					 z.CategoryName,
					 z.RecordType,
					 t.TestName,
					 (CASE WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y')
						   WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') 
						   ELSE DATE_FORMAT(s.Date, '%Y') 
					 END) AS Date,
					 s.AutoSequenceID AS SequenceID, 
					 s.TestID, 
					 s.StuRefNum, 
					 s.Grade, 
					 s.Score,
					 s.Result AS ResultNumber,
					 u.ResultType,
					 s.Percentile, 
					 s.Proficiency, 
					 s.TestScoresComment AS Comment
					 FROM " + tnTestScores + @" s
					 JOIN " + tnStaticTestCodes + @" t				ON s.TestID = t.TestID
					 LEFT JOIN " + tnStaticTestCategories + @" z 	ON t.CategoryNumber = z.CategoryNumber
					 LEFT JOIN " + tnStaticResultTypes + @" u 		ON s.Result = u.ResultNumber
					 WHERE s.StuRefNum = '" + safeStuRef + @"'
					 ORDER BY t.TestName,s.Date;");

		DataSet dsStudentInfo = new DataSet();
		dsStudentInfo.Tables.Add(dtStudentInfo);        
		dsStudentInfo.Tables[0].TableName = "Students";
		
		dsStudentInfo.Tables.Add(dtTestScores);        
		dsStudentInfo.Tables[1].TableName = "TestScores";
		
		// create the relations        
		DataRelation relSchoolStudent = new DataRelation("StuRefNum", dsStudentInfo.Tables[0].Columns["StuRefNum"], dsStudentInfo.Tables[1].Columns["StuRefNum"], false);
			
		dsStudentInfo.Relations.Add(relSchoolStudent);
		
		return dsStudentInfo;
	}
	
	protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_test_scores = ((Repeater)e.Item.FindControl("rpt_test_scores"));
			// The child view holds only the score rows whose StuRefNum matches this student row.
			rpt_test_scores.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            rpt_test_scores.DataBind();   
			
        }
	}
	
	protected void rpt_test_scores_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Items counts the items added so far, so when the footer binds with a count of 0 the
        // student has no scores and the no-data label is shown.
        if(((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }

	protected string GetStuRefNum()
	{
		// For example, "1234-5" gives "1234".
		return ddl_student_names.SelectedValue.ToString().Split(new Char[] { '-' })[0];
	}
	protected string GetStuBuildingNum()
	{
		// For example, "1234-5" gives "005"; a value without '-' makes index 1 throw.
		return ddl_student_names.SelectedValue.ToString().Split(new Char[] { '-' })[1].PadLeft(3, '0');
	}
	protected string StudentName()
	{
		return ddl_student_names.SelectedItem.Text.ToString();
	}
	protected void TranslateLanguage()
	{
		// Only Spanish is handled; any other non-"en" language keeps the English text.
		if (parent_language == "es")
		{
			btn_print.Text = "Imprimir";
			lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
		}
	}
}
