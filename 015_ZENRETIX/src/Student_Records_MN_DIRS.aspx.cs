/*
 * Fills the drop-down lists and combo boxes of a discipline record edit page with value/text
 * pairs, then preselects the codes already stored for one student's record. Each loader reads the
 * school year from Session["schoolSpecsYear"] and queries a list. It binds that list to the
 * control and, when a student reference number is given, reads the stored code from the
 * year-and-building discipline table by StuRefNum and AutoSequenceID to mark matching items. The
 * behavior and action loaders build their SQL from table and field names that TelveRen.Discipline
 * supplies for the licensed state and year. Their query shape also changes for inverted-behavior
 * clients. The static reference lists keep only rows whose StartYearAsOfFall/EndYearAsOfFall range
 * covers the current year.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services.Description;

public partial class Discipline_Edit_Student_Records_MN_DIRS : Page {
	#region PRIVATE METHODS -----


	/// <summary>
	/// Runs the value through MySqlHelper.EscapeString before the loaders paste it inside quoted
	/// SQL literals; a null input comes back as null rather than being escaped.
	/// </summary>
	private static string EscapeSqlValue( string value ) {
		return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString( value );
	}


	/// <summary>
	/// Either control may be null; each one given is bound to the same result, with Vtext as
	/// display text and Vvalue as value. When the record has no stored code, or no StuRefNum is
	/// given, both controls fall back to value "0".
	/// </summary>
	protected void LoadBehaviorList( RadComboBox rcb, DropDownList ddl, string StuRefNum, int RecordNum, string filterString ) {
		// A null filter stays null, and concatenating null in C# yields an empty string, so the
		// pattern becomes '%%' and the text filter keeps every non-null Vtext.
		filterString = EscapeSqlValue( filterString );

		string tbl_violations = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Violations" );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		// Convert.ToInt16 turns a missing session value into 0, so every year window and table
		// lookup below would then use year 0.
		short theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );

		// The state comes from the first building spec only, and together with the year it decides
		// which reference table and columns GetBehaviorTableAndFieldNames returns.
		string theState = Lic_Specs.GetABuildingSpecsByIndex( 0 ).lic_State;
		string TRANSAction_REF_name_CMAXED_or_DIRS = "";
		string TRANSAction_REF_violationCode = "";
		string TRANSAction_REF_violationDescription = "";
		string TRANSAction_REF_additionalTables = "";
		string Behavior_IRT_violation_name_CMAXED_or_DIRS = "";
		string Behavior_IRT_violationCode = "";
		string Behavior_IRT_violationTypeObjectProp = "";
		string Behavior_IRT_additionalTables = "";
		// All eight strings come back by ref and are pasted verbatim into SQL as table names,
		// column expressions and join/WHERE text. In the inverted branch "AND ..." follows
		// TRANSAction_REF_additionalTables directly, so that fragment must leave an open condition
		// for the query to parse.
		TelveRen.Discipline.GetBehaviorTableAndFieldNames( theState, theCurrentYear, ref TRANSAction_REF_name_CMAXED_or_DIRS, ref TRANSAction_REF_violationCode, ref TRANSAction_REF_violationDescription, ref TRANSAction_REF_additionalTables, ref Behavior_IRT_violation_name_CMAXED_or_DIRS, ref Behavior_IRT_violationCode, ref Behavior_IRT_violationTypeObjectProp, ref Behavior_IRT_additionalTables );

		// The preference is read for the session year plus one, and its text goes unchanged inside
		// IN (...). For example "3,7,12" yields "AND code IN (3,7,12)" for the frequent group and
		// "NOT IN (3,7,12)" for the rest.
		string frequentlyUsedCodes = PrireTia.Common.LoadPreference(( Convert.ToInt16( Session["schoolSpecsYear"] ) + 1 ), "Frequently_Used_Discipline_Problems", "" );
		// Codes 0 and 1000 show their bare description; every other reference code gets a leading
		// '*' and its rank, e.g. code 5 "Fighting" with SeverityRank 2 shows "*Fighting - Severity
		// Rank: 2". The '*' sets reference codes apart from local violations, which are shown as
		// typed.
		string selectField     = "SELECT " + TRANSAction_REF_violationCode + " as Vvalue, (CASE WHEN " + TRANSAction_REF_violationCode + " IN (0,1000) THEN " + TRANSAction_REF_violationDescription + " ELSE (CONCAT('*', " + TRANSAction_REF_violationDescription + ", ' - Severity Rank: ', SeverityRank)) END) AS Vtext ";
		string frequentlyUsed  = "";
		string frequentlyUsed2 = "";
		string othersUsed1     = "";

		// With no preference, frequentlyUsed and othersUsed1 stay empty, so the reference codes
		// are not split into frequent (SortOrder 0) and other (SortOrder 2) groups.
		if( frequentlyUsedCodes.Length > 0 ) {
			frequentlyUsed  = "AND " + TRANSAction_REF_violationCode + " IN (" + frequentlyUsedCodes + ") ";
			frequentlyUsed2 = "AND " + TRANSAction_REF_violationCode + "  NOT IN (" + frequentlyUsedCodes + ") ";
			othersUsed1     = othersUsed1 + "UNION " + selectField + ", " + Behavior_IRT_violationTypeObjectProp + " as BehaviorType , 2 as SortOrder  FROM " + TRANSAction_REF_name_CMAXED_or_DIRS + " " + TRANSAction_REF_additionalTables + " " + frequentlyUsed2 + "  HAVING (Vtext LIKE '%" + filterString + "%') ";
		}

		string queryStr = "";

		// Inverted clients get code 0 first (SortOrder 0), then the local violations table
		// (SortOrder 1), then the remaining reference codes (SortOrder 2). Within each group the
		// rows are ordered by BehaviorType. UNION drops rows that repeat exactly across the parts.
		if( TelveRen.Discipline.IsInvertedBehaviorsAndActionsClient( theCurrentYear ) ) {
			queryStr = selectField + ", " + Behavior_IRT_violationTypeObjectProp + " as BehaviorType , 0 as SortOrder  FROM " + TRANSAction_REF_name_CMAXED_or_DIRS + " " + TRANSAction_REF_additionalTables + " " + frequentlyUsed + "  AND " + TRANSAction_REF_violationCode + " = 0  HAVING (Vtext LIKE '%" + filterString + "%')  UNION  SELECT ViolationNumber as Vvalue , Violation as Vtext , Violation as BehaviorType , 1 as SortOrder  FROM " + tbl_violations + "  WHERE Violation <> ''  HAVING (Vtext LIKE '%" + filterString + "%') " + othersUsed1 + "  UNION " + selectField + " , " + Behavior_IRT_violationTypeObjectProp + " as BehaviorType , 2 as SortOrder  FROM " + TRANSAction_REF_name_CMAXED_or_DIRS + " " + TRANSAction_REF_additionalTables + " " + frequentlyUsed + "  AND " + TRANSAction_REF_violationCode + " <> 0  HAVING (Vtext LIKE '%" + filterString + "%')  ORDER BY SortOrder, BehaviorType";
		} else {
			// Here the whole reference table, or only its frequent codes when a preference exists,
			// leads at SortOrder 0. Local violations with non-empty text follow at 1, then any
			// non-frequent reference codes at 2. HAVING filters on the Vtext alias without a GROUP
			// BY, which MySQL accepts.
			queryStr = selectField + ", " + Behavior_IRT_violationTypeObjectProp + " as BehaviorType ,0 as SortOrder  FROM " + TRANSAction_REF_name_CMAXED_or_DIRS + " " + TRANSAction_REF_additionalTables + " " + frequentlyUsed + "  HAVING (Vtext LIKE '%" + filterString + "%')  UNION  SELECT ViolationNumber as Vvalue , Violation as Vtext , Violation as BehaviorType , 1 as SortOrder  FROM " + tbl_violations + "  WHERE Violation <> ''  HAVING (Vtext LIKE '%" + filterString + "%') " + othersUsed1 + " ORDER BY SortOrder, BehaviorType";
		}

		DataTable InfoTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( queryStr );

		if( rcb != null ) {
			rcb.DataTextField  = "Vtext";
			rcb.DataValueField = "Vvalue";
			rcb.DataSource     = InfoTable;
			rcb.DataBind();
		}
		if( ddl != null ) {
			ddl.DataTextField  = "Vtext";
			ddl.DataValueField = "Vvalue";
			ddl.DataSource     = InfoTable;
			ddl.DataBind();
		}

		// Starts as an empty table so the Rows.Count test below also handles the case where no
		// StuRefNum was given and no query ran.
		DataTable selectedViolationsInfo = new DataTable();
		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			selectedViolationsInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT ViolationCode FROM " + tbl_discipline + " WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' AND AutoSequenceID = " + RecordNum + ";" );
		}
		if( selectedViolationsInfo.Rows.Count > 0 ) {
			for( int S = 0; S < selectedViolationsInfo.Rows.Count; S++ ) {
				// Field<short> needs a smallint-compatible, non-NULL column value; a NULL or a
				// differently typed value throws here.
				int curViolCode = selectedViolationsInfo.Rows[S].Field<short>( "ViolationCode" );

				if( rcb != null ) {
					// Each item is parsed with Convert.ToInt16, so any non-numeric item value
					// throws. Every item matching a stored code is marked, and several stored rows
					// can mark several items.
					for( int j = 0; j < rcb.Items.Count; j++ ) {
						if(
							( Convert.ToInt16( rcb.Items[j].Value ) ) ==
							curViolCode
						) {
							rcb.Items[j].Selected = true;
						}
					}
				}

				if( ddl != null ) {
					for( int j = 0; j < ddl.Items.Count; j++ ) {
						if(
							( Convert.ToInt16( ddl.Items[j].Value ) ) ==
							curViolCode
						) {
							ddl.Items[j].Selected = true;
						}
					}
				}
			}

			// Returns once the stored codes are applied, so the "0" default below runs only when
			// the record query found nothing.
			return;
		} else {
			if( rcb != null ) {
				// Relies on an item with value "0" being in the bound list; setting an absent
				// value on a DropDownList throws ArgumentOutOfRangeException.
				rcb.SelectedValue = "0";
			}
			if( ddl != null ) {
				ddl.SelectedValue = "0";
			}
		}
	}	


	/// <summary>
	/// The ddl argument is used without a null check, unlike LoadBehaviorList; the list comes from
	/// a fixed static location table.
	/// </summary>
	protected void LoadIncidentLocationList( DropDownList ddl, string StuRefNum, int RecordNum ) {


		short  theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		string Name_ref_table    = "";
		string codeRef_colm_name = "";
	
		Name_ref_table    = "static_discipline_incident_location_dirs_mn";
		codeRef_colm_name = "LocationDescription";

		// Keeps rows whose year window covers the session year. With year 2023, a row starting
		// 2020 with no end is kept, and a row ending 2022 is dropped. Results are sorted by
		// description text.
		DataTable DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
			"SELECT " +
			"LocationCode AS dvalue , " + codeRef_colm_name + " AS dtext " +
			" FROM " + Name_ref_table + " " +
			"WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
			" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
			" ORDER BY " + codeRef_colm_name + ";"
		);

		ddl.DataTextField  = "dtext";
		ddl.DataValueField = "dvalue";
		ddl.DataSource     = DescTable;
		ddl.DataBind();

		// Without a StuRefNum the list is bound but nothing is selected and no "0" default is
		// applied.
		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT IncidentLocation " +
				" FROM " + tbl_discipline + " " +
				" WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' " +
				" AND AutoSequenceID = " + RecordNum + ";"
			);

			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					// Compares numerically after parsing each item value to short, so "05" and "5"
					// would match the same stored code.
					int code_val = Code_table.Rows[R].Field<short>( "IncidentLocation" );

					for( int j = 0; j < ddl.Items.Count; j++ ) {
						if(
							( Convert.ToInt16( ddl.Items[j].Value ) ) == 
							code_val 
						) {
							ddl.Items[j].Selected = true;
						}
					}
				}

				return;
			} else {
				// Reached only when StuRefNum is given but no discipline row matches; needs a "0"
				// item in the list.
				ddl.SelectedValue = "0";
			}
		}
	}


	/// <summary>
	/// Same bind-then-select flow as the location list, but stored and item codes are compared as
	/// strings, so no numeric parsing happens.
	/// </summary>
	protected void LoadBullyingHarassmentTypeList( DropDownList ddl, string StuRefNum, int RecordNum ) {

		short  theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		string Name_ref_table    = "";
		string codeRef_colm_name = "";
		string descRef_colm_name = "";
		string sort_table_query  = "";
	
		Name_ref_table    = "static_discipline_bullying_harassment_type_dirs_mn";
		codeRef_colm_name = "HarassmentCode";
		descRef_colm_name = "HarassmentDescription";
		sort_table_query  = descRef_colm_name + " ASC ";

		DataTable DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
			"SELECT " +
			"" + codeRef_colm_name + " AS dvalue , " + descRef_colm_name + " AS dtext " +
			" FROM " + Name_ref_table + " " +
			" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
			" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
			" ORDER BY " + sort_table_query + ";"
		);
		ddl.DataTextField  = "dtext";
		ddl.DataValueField = "dvalue";
		ddl.DataSource     = DescTable;
		ddl.DataBind();

		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
				"SELECT BullyingHarrassmentType" + 
				" FROM " + tbl_discipline + " " +
				" WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' " +
				" AND AutoSequenceID = " + RecordNum + ";"
			);
			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					// A NULL column turns into an empty string through ToString, which matches
					// only an item whose value is empty.
					string code_val = Code_table.Rows[R]["BullyingHarrassmentType"].ToString();

					for( int j = 0; j < ddl.Items.Count; j++ ) {
						if( ddl.Items[j].Value == code_val ) {
							ddl.Items[j].Selected = true;
						}
					}
				}

				return;
			} else {
				ddl.SelectedValue = "0";
			}
		}
	}


	/// <summary>
	/// which is appended straight to the column name, so which "1" reads EducationalSettingType1
	/// and which "2" reads EducationalSettingType2; the column must exist or the query fails.
	/// </summary>
	protected void LoadEducationalSettingsTypeList( DropDownList ddl_oss_educational_setting, string StuRefNum, int RecordNum, string which ) {

		short  theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		string Name_ref_table    = "";
		string codeRef_colm_name = "";
		string descRef_colm_name = "";
		string sort_table_query  = "";
	
		Name_ref_table    = "static_discipline_educational_setting_dirs_mn";
		codeRef_colm_name = "SettingCode";
		descRef_colm_name = "SettingDescription";
		sort_table_query  = descRef_colm_name + " ASC ";

		DataTable DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			"SELECT" +
			" " + codeRef_colm_name + " AS dvalue , " + descRef_colm_name + " AS dtext " +
			" FROM " + Name_ref_table + " " +
			" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
			" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
			" ORDER BY " + sort_table_query + ";"
		);
		ddl_oss_educational_setting.DataTextField  = "dtext";
		ddl_oss_educational_setting.DataValueField = "dvalue";
		ddl_oss_educational_setting.DataSource     = DescTable;
		ddl_oss_educational_setting.DataBind();

		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT EducationalSettingType" + which + 
				" FROM " + tbl_discipline +
				"  WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "'" +
				"  AND AutoSequenceID = " + RecordNum + "; "
			);

			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					// Reads the same suffixed column the query selected; a mismatch between the
					// two names would throw when the column is looked up.
					string code_val = Code_table.Rows[R]["EducationalSettingType" + which].ToString();

					for( int j = 0; j < ddl_oss_educational_setting.Items.Count; j++ ) {
						if( ddl_oss_educational_setting.Items[j].Value == code_val ) {
							ddl_oss_educational_setting.Items[j].Selected = true;
						}
					}
				}

				return;
			} else {
				ddl_oss_educational_setting.SelectedValue = "0";
			}
		}
	}


	/// <summary>
	/// Same bind-then-select flow over the static drug type table, comparing codes as strings.
	/// </summary>
	protected void LoadIllegalDrugTypeList( DropDownList ddl, string StuRefNum, int RecordNum ) {

		short  theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		string Name_ref_table    = "";
		string codeRef_colm_name = "";
		string descRef_colm_name = "";
		string sort_table_query  = "";
 
		Name_ref_table    = "static_discipline_drug_type_dirs_mn";
		codeRef_colm_name = "DrugCode";
		descRef_colm_name = "DrugDescription";
		sort_table_query  = descRef_colm_name + " ASC ";

		DataTable DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
			"SELECT " +
			"" + codeRef_colm_name + " AS dvalue , " + descRef_colm_name + " AS dtext " +
			" FROM " + Name_ref_table + " " +
			" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
			" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
			" ORDER BY " + sort_table_query + ";"
		);
		ddl.DataTextField  = "dtext";
		ddl.DataValueField = "dvalue";
		ddl.DataSource     = DescTable;
		ddl.DataBind();

		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT IllegalDrugType" +
				" FROM " + tbl_discipline + " " +
				" WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' " +
				" AND AutoSequenceID = " + RecordNum + ";"
			);

			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					string code_val = Code_table.Rows[R]["IllegalDrugType"].ToString();
					for( int j = 0; j < ddl.Items.Count; j++ ) {
						if( ddl.Items[j].Value == code_val ) {
							ddl.Items[j].Selected = true;
						}
					}
				}

				return;
			} else {
				ddl.SelectedValue = "0";
			}
		}
	}


	/// <summary>
	/// Unlike the other loaders, the list is built only when StuRefNum is non-empty; otherwise rcb
	/// is left unbound. The options depend on the student's grade, and no "0" default is ever
	/// applied.
	/// </summary>
	protected void LoadNonExclusionaryDisciplineTypeList( RadComboBox rcb, string StuRefNum, int RecordNum, string which ) {
		short theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_students  = SqlTableDefinitions.GetAYearTablename( "Students" );

		string Name_ref_table              = "static_discipline_nonexclusionary_discipline_type_dirs_mn";
		string Name_discipline_action_table = "discipline_action_nonexclusionary_discipline_DIRS";
		string codeRef_colm_name = "DisciplineCode";
		string descRef_colm_name = "DisciplineDescription";
		string sort_table_query   = descRef_colm_name + " ASC ";
	
		DataTable DescTable = new DataTable();
		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			// Grade is read from the students table for the session year, not from the discipline
			// table.
			DataTable stu_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT Grade FROM " + tbl_students + " WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "';" );

			int stu_grade = 0;
			string grade_level_for_query = "K-3";
			if( stu_info.Rows.Count > 0 ) {
				// Convert.ToInt32 on a DBNull Grade throws InvalidCastException; a missing student
				// row leaves the grade at 0.
				stu_grade = Convert.ToInt32( stu_info.Rows[0]["Grade"] );
			}
			// Grades of 4 and up use the "4-12" options, and everything else, including 0 and
			// negative grades, uses "K-3". Grade 7 gives "4-12"; grade 3 gives "K-3".
			if( stu_grade >= 4 ) {
				grade_level_for_query = "4-12";
			}

			DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT" +
				" " + codeRef_colm_name + " AS dvalue , " + descRef_colm_name + " AS dtext " +
				" FROM " + Name_ref_table + " " +
				" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
				" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
				" AND GradeLevels = '" + grade_level_for_query + "' " +
				" ORDER BY " + sort_table_query + ";"
			);

			rcb.DataTextField  = "dtext";
			rcb.DataValueField = "dvalue";
			rcb.DataSource     = DescTable;
			rcb.DataBind();

			// This action table holds all years, so it is filtered by YearAsOfFall as well.
			// IsAction1 is 1 only when which is "1"; any other which value reads the IsAction1 = 0
			// rows.
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT NonExclusionaryDisciplineType, IsAction1 " + 
				" FROM " + Name_discipline_action_table + " " +
				" WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' " +
				" AND YearAsOfFall = " + theCurrentYear + "" +
				" AND AutoSequenceID = " + RecordNum + "" +
				" AND IsAction1 = " + ( which == "1" ? "1" : "0" ) + ";"
			);

			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					string code_val = Code_table.Rows[R]["NonExclusionaryDisciplineType"].ToString();
					bool thisIsAction = Convert.ToBoolean( Code_table.Rows[R]["IsAction1"] );
					// Rechecks the flag against which. For "1" or "2" this matches the query
					// filter and stays true, but for another value such as "3" it is false, so the
					// fetched rows select nothing.
					bool isAction = ( ( thisIsAction && which == "1" ) || ( !thisIsAction && which == "2" ) );
					for( int j = 0; j < rcb.Items.Count; j++ ) {
						if( ( rcb.Items[j].Value == code_val ) & isAction ) {
							// Every matching stored row marks its item, so several rows can leave
							// several items selected in the combo box.
							rcb.Items[j].Selected = true;
						}
					}
				}

			}
		}
	}
	


	/// <summary>
	/// Same bind-then-select flow over the static weapon type table, comparing codes as strings.
	/// </summary>
	protected void LoadWeaponTypeList( DropDownList ddl, string StuRefNum, int RecordNum ) {

		short  theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );
		string tbl_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Discipline" );

		string Name_ref_table    = "";
		string codeRef_colm_name = "";
		string descRef_colm_name = "";
		string sort_table_query  = "";
 
		Name_ref_table    = "static_discipline_weapon_type_dirs_mn";
		codeRef_colm_name = "WeaponCode";
		descRef_colm_name = "WeaponDescription";
		sort_table_query  = descRef_colm_name + " ASC ";

		DataTable DescTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
			"SELECT" +
			" " + codeRef_colm_name + " AS dvalue , " + descRef_colm_name + " AS dtext " +
			" FROM " + Name_ref_table + " " +
			" WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + theCurrentYear + ") " +
			" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + theCurrentYear + ") " +
			" ORDER BY " + sort_table_query + ";"
		);
		ddl.DataTextField  = "dtext";
		ddl.DataValueField = "dvalue";
		ddl.DataSource     = DescTable;
		ddl.DataBind();

		if( !string.IsNullOrEmpty( StuRefNum ) ) {
			DataTable Code_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
				"SELECT WeaponType" +
				" FROM " + tbl_discipline + " " +
				" WHERE StuRefNum = '" + EscapeSqlValue( StuRefNum ) + "' " +
				" AND AutoSequenceID = " + RecordNum + ";"
			);

			if( Code_table.Rows.Count > 0 ) {

				for( int R = 0; R < Code_table.Rows.Count; R++ ) {
					string code_val = Code_table.Rows[R]["WeaponType"].ToString();
					for( int j = 0; j < ddl.Items.Count; j++ ) {
						if( ddl.Items[j].Value == code_val ) {
							ddl.Items[j].Selected = true;
						}
					}
				}

				return;
			} else {
				ddl.SelectedValue = "0";
			}
		}
	}


	/// <summary>
	/// consequenceNum picks which consequence slot is shown: 2 reads column ConsequenceCode2.
	/// Either control may be null; both share one result with dtext as text and dvalue as value.
	/// </summary>
	protected void LoadActionsList( RadComboBox rcb, DropDownList ddl, string stuRefNum, int recordNum, int consequenceNum, string filterString ) {
		filterString = EscapeSqlValue( filterString );

		string tbl_consequences = SqlTableDefinitions.GetYearAndBuildingNumTablename( "Consequences" );
		string tbl_discipline   = SqlTableDefinitions.GetYearAndBuildingNumTablename(   "Discipline" );

		short theCurrentYear = Convert.ToInt16( Session["schoolSpecsYear"] );

		string theState = Lic_Specs.GetABuildingSpecsByIndex( 0 ).lic_State;
		string Action_REF_name_CMAXED_or_DIRS = "";
		string Action_REF_actionCode = "";
		string Action_REF_actionDescription = "" ;
		string Action_REF_actionTypeObjectProps = "" ;
		string Action_REF_additionalTables = "";
		// Fills the action table name, code and description columns and join/WHERE text for the
		// licensed state and year; these strings go into the SQL verbatim.
		TelveRen.Discipline.GetActionTableAndFieldNames( theState, theCurrentYear, ref Action_REF_name_CMAXED_or_DIRS, ref Action_REF_actionCode, ref Action_REF_actionDescription, ref Action_REF_actionTypeObjectProps, ref Action_REF_additionalTables, "" );


		string queryStr = "";

		if( TelveRen.Discipline.IsInvertedBehaviorsAndActionsClient( theCurrentYear ) ) {
			// Code 0 comes first at SortOrder 0 and has no text filter, so it stays listed
			// whatever is typed. Local consequences follow at 1 and non-zero reference actions,
			// prefixed with '*', at 2, ordered by SortOrder then text.
			queryStr = " SELECT " + Action_REF_actionCode + " AS dvalue , (CASE WHEN " + Action_REF_actionCode + " = 0 THEN " + Action_REF_actionDescription + " ELSE  (CONCAT('*', " + Action_REF_actionDescription + ")) END) AS dtext , 0 AS SortOrder  FROM " + Action_REF_name_CMAXED_or_DIRS + " " + Action_REF_additionalTables + " AND " + Action_REF_actionCode + " = 0  UNION  SELECT ConsequenceNumber AS dvalue , Consequence AS dtext , 1 AS SortOrder  FROM " + tbl_consequences + "  WHERE Consequence <> ''  HAVING (dtext LIKE '%" + filterString + "%')  UNION  SELECT " + Action_REF_actionCode + " AS dvalue , (CASE WHEN " + Action_REF_actionCode + " = 0 THEN " + Action_REF_actionDescription + " ELSE  (CONCAT('*', " + Action_REF_actionDescription + ")) END) AS dtext , 2 AS SortOrder  FROM " + Action_REF_name_CMAXED_or_DIRS + " " + Action_REF_additionalTables + " AND ActionCode <> 0  HAVING (dtext LIKE '%" + filterString + "%')  ORDER BY SortOrder, dtext";
		} else {
			// This branch has no SortOrder and no ORDER BY, so the database decides row order.
			// Reference actions other than code 0 still carry the '*' prefix.
			queryStr = " SELECT " + Action_REF_actionCode + " AS dvalue , (CASE WHEN " + Action_REF_actionCode + " = 0 THEN " + Action_REF_actionDescription + " ELSE  (CONCAT('*', " + Action_REF_actionDescription + ")) END) AS dtext  FROM " + Action_REF_name_CMAXED_or_DIRS + " " + Action_REF_additionalTables + " HAVING (dtext LIKE '%" + filterString + "%')  UNION  SELECT ConsequenceNumber AS dvalue , Consequence AS dtext  FROM " + tbl_consequences + "  WHERE Consequence <> ''  HAVING (dtext LIKE '%" + filterString + "%');";
		}

		DataTable InfoTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable( queryStr );

		if( rcb != null ) {
			rcb.DataTextField  = "dtext";
			rcb.DataValueField = "dvalue";
			rcb.DataSource     = InfoTable;
			rcb.DataBind();
		}

		if( ddl != null ) {
			ddl.DataTextField  = "dtext";
			ddl.DataValueField = "dvalue";
			ddl.DataSource     = InfoTable;
			ddl.DataBind();
		}

		DataTable selectedConsequencesInfo = new DataTable();
		if( !string.IsNullOrEmpty( stuRefNum ) ) {
			// The column name is built from consequenceNum, so the value must match an existing
			// ConsequenceCode column.
			selectedConsequencesInfo =  TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT ConsequenceCode" + consequenceNum + " FROM " + tbl_discipline + " WHERE StuRefNum = '" + EscapeSqlValue( stuRefNum ) + "' AND AutoSequenceID = " + recordNum + ";" );
		}

		// Each row overwrites SelectedValue, so only the last stored row's code stays selected.
		// When nothing is stored, the controls keep their default selection with no "0" fallback.
		if( selectedConsequencesInfo.Rows.Count > 0 ) {
			for( int S = 0; S < selectedConsequencesInfo.Rows.Count; S++ ) {
				if( rcb != null ) {
					rcb.SelectedValue = selectedConsequencesInfo.Rows[S]["ConsequenceCode" + consequenceNum].ToString();
				}
				if( ddl != null ) {
					ddl.SelectedValue = selectedConsequencesInfo.Rows[S]["ConsequenceCode" + consequenceNum].ToString();
				}
			}
		}
	}


	#endregion PRIVATE METHODS
}
