/*
 * Builds a catalog page that reads subject areas, standards, standard instances, benchmark groups,
 * benchmarks and benchmark instances from per-year tables and shows them as indented trees. Each
 * lookup is loaded once with a SQL query, then walked in memory with DataTable.Select filters
 * keyed on the parent IDs. btn_search_Click builds two ItemName/Indent tables: standards go to
 * rpt_student_parent and benchmarks to rpt_advisors_parent. The two ItemDataBound handlers turn
 * Indent into a left spacer width. btn_export_Click calls search(), which repeats the loads and
 * the walk but returns a flat table tagged with record-type codes, and hands it to a shared export
 * routine through session entries. ddl_sort_order changes how the benchmark tree nests standards
 * and groups, and two checkboxes decide whether instance rows are added.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

using PrireTia;
using GalmeNia;
using TelmeLio;

/// <summary>
/// Code-behind for the catalog page; the protected control fields below are matched by ID to
/// controls in the page markup, so a renamed field needs the same change in the markup.
/// </summary>
public class standards_benchmarks_catalog : System.Web.UI.Page
{
	/// <summary>
	/// Built once when the page object is constructed for a request, as month/day/year with month
	/// and day not zero-padded.
	/// </summary>
	string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

	/// <summary>
	/// Both update panels are refreshed explicitly at the end of btn_search_Click, after the
	/// repeaters have been bound.
	/// </summary>
	protected UpdatePanel update_panel_search;
	protected Label lbl_sort_order;
	/// <summary>
	/// Holds value S for the Subject Area nesting and B for the Benchmark Group nesting; every
	/// handler compares SelectedValue against "B" and treats anything else as Subject Area order.
	/// </summary>
	protected DropDownList ddl_sort_order;
	/// <summary>
	/// When checked, benchmark instance rows are added under each benchmark: indent 5 on screen, BI
	/// rows in the export.
	/// </summary>
	protected CheckBox cb_include_benchmark_instance;
	/// <summary>
	/// When checked, standard instance rows are added under each standard: indent 3 on screen, and
	/// STI rows in the export only under the Benchmark Group order.
	/// </summary>
	protected CheckBox cb_include_standard_instance;
	protected Button btn_search;
	protected Button btn_print;
	protected Button btn_export;
	protected progress ucProgress;
	protected Panel pnl_data;
	protected UpdatePanel update_panel_data;
	/// <summary>
	/// Hidden at the start of every search and made visible again partway through, so it shows
	/// after any completed search, even one with no rows.
	/// </summary>
	protected PlaceHolder ph_advisor_output;
	protected Label lbl_include;
	protected Label lbl_sort_by;
	/// <summary>
	/// Bound once per search to the benchmark tree table built in btn_search_Click.
	/// </summary>
	protected Repeater rpt_advisors_parent;
	protected PlaceHolder ph_standard_output;
	protected Label lbl_standard;
	protected Label lbl_sort_by_bm;
	/// <summary>
	/// Bound to the standards tree table; during a search it is rebound once for each subject area.
	/// </summary>
	protected Repeater rpt_student_parent;

	protected void Page_Load(object sender, EventArgs e)
	{
		// Registered on every request, not only the first, so the export button always triggers a
		// full postback rather than a partial UpdatePanel one, which is what lets the export
		// response reach the browser as a file.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

		if (!Page.IsPostBack)
		{
			// The privilege lookup runs only on the first load of the page, never on postbacks.
			CurrentUserSettings.GetCurrentUserPriv(13); // genesis_write

			// The two sort options are inserted at positions 0 and 1 only on first load; later
			// requests rely on the list keeping these items across postbacks.
			ddl_sort_order.Items.Insert(0, new ListItem("Subject Area", "S"));
			ddl_sort_order.Items.Insert(1, new ListItem("Benchmark Group", "B"));
			ddl_sort_order.SelectedIndex = 0;

			// Print stays disabled and the standards caption hidden until a search walks at least
			// one subject area.
			btn_print.Enabled = false;
			lbl_standard.Visible = false;
		}
	}

	/// <summary>
	/// Rebuilds the flat record-type table through search() instead of reusing anything on screen,
	/// so the file follows the current sort order and checkbox state.
	/// </summary>
	protected void btn_export_Click(object sender, EventArgs e)
	{
		DataTable dt = search();

		// ExportFile_To_Text is called with no arguments, so the file name, comma delimiter,
		// header row count of zero and the table are all placed in session first; these four
		// entries must be set before the call.
		Session["ExportFileName"] = "Standards_Benchmarks_Catalog.csv";
		Session["ExportFileDelimiter"] = ",";
		Session["ExportFileHeaderRowCount"] = "0";
		Session["ExportFileDataTable"] = dt;

		Common.ExportFile_To_Text();
	}

	/// <summary>
	/// Builds the export table: the same lookups as btn_search_Click, then a nested walk that
	/// writes one row per node with a Record Type code (SA subject area, ST standard, STI standard
	/// instance, BG benchmark group, B benchmark, BI benchmark instance). Each row fills only the
	/// ID columns known at its depth: a B row carries subject area, standard, group and benchmark
	/// IDs, and leaves both instance ID columns empty.
	/// </summary>
	protected DataTable search()
	{
		// Populate labels and show panels
		lbl_sort_by.Text = ddl_sort_order.SelectedItem.Text;
		// These labels and placeholders are changed as a side effect, so calling search() for an
		// export also changes what the page shows when it next renders.
		lbl_sort_by_bm.Text = ddl_sort_order.SelectedItem.Text;
		ph_advisor_output.Visible = false;
		ph_standard_output.Visible = false;

		string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string current_student_table = SqlTableDefinitions.GetAYearTablename("Students");
		string standard_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
		string subject_area_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
		string benchmark_group_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
		string benchmark_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
		string benchmark_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
		string student_record_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
		string standard_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
		string result_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
		// Convert.ToInt16 returns 0 when the session value is missing, which selects the pre-2021
		// join below; a non-numeric value throws a FormatException.
		short report_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// Subject Areas
		DataTable subject_areas = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID, Name FROM " + subject_area_table + " GROUP BY ID ORDER BY ID;");

		// Standards
		DataTable standards = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT DISTINCT ID, Name, SubjectAreaID FROM "
			+ standard_table
			+ " GROUP BY ID, SubjectAreaID ORDER BY ID, SubjectAreaID;")
		);

		// Standard Instances
		// Build query
		string standard_instance_query_string = "SELECT DISTINCT si.SubjectAreaID "
			+ ", si.StandardID "
			+ ", si.ID "
			+ ", (CASE WHEN si.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(si.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + standard_instance_table + " si "
			+ "LEFT JOIN " + course_table + " c ";
		// Course-based instance IDs start with C followed by the course number. From 2021 on the
		// join compares four characters after the C, before that three: for an ID beginning C1234,
		// CourseNum 1234 matches in 2021 or later, but 123 in an earlier year.
		if(report_year >= 2021) standard_instance_query_string += "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) ";
		else standard_instance_query_string += "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) ";
		standard_instance_query_string += "GROUP BY si.SubjectAreaID, si.StandardID, si.ID "
			+ "ORDER BY si.ID;";

		// All standard instances are fetched in one query and later filtered per standard in
		// memory, so the number of database round trips does not grow with the number of
		// standards.
		DataTable standard_instance_table_data = DataAccess.RunSqlQuerywithDataTable(standard_instance_query_string);

		ph_standard_output.Visible = true;

		// Table for output
		DataTable dt = new DataTable();
		DataColumn dtColumn_record_type = new DataColumn("Record Type");
		DataColumn dtColumn_subject_area = new DataColumn("Subject Area ID");
		DataColumn dtColumn_standard = new DataColumn("Standard ID");
		DataColumn dtColumn_sta = new DataColumn("Standard Instance ID");
		DataColumn dtColumn_bg = new DataColumn("Benchmark Group ID");
		DataColumn dtColumn_b = new DataColumn("Benchmark ID");
		DataColumn dtColumn_bi = new DataColumn("Benchmark Instance ID");
		DataColumn dtColumn_text = new DataColumn("Text");
		dtColumn_record_type.DataType = System.Type.GetType("System.String");
		dtColumn_subject_area.DataType = System.Type.GetType("System.String");
		dtColumn_standard.DataType = System.Type.GetType("System.String");
		dtColumn_sta.DataType = System.Type.GetType("System.String");
		dtColumn_bg.DataType = System.Type.GetType("System.String");
		dtColumn_b.DataType = System.Type.GetType("System.String");
		dtColumn_bi.DataType = System.Type.GetType("System.String");
		dtColumn_text.DataType = System.Type.GetType("System.String");
		dt.Columns.Add(dtColumn_record_type);
		dt.Columns.Add(dtColumn_subject_area);
		dt.Columns.Add(dtColumn_standard);
		dt.Columns.Add(dtColumn_sta);
		dt.Columns.Add(dtColumn_bg);
		dt.Columns.Add(dtColumn_b);
		dt.Columns.Add(dtColumn_bi);
		dt.Columns.Add(dtColumn_text);



		// Select criteria
		string[] sa_expression_array = new string[subject_areas.Rows.Count];

		ph_advisor_output.Visible = true;

		// Benchmark Instances
		string benchmark_instance_query_string = "SELECT DISTINCT bi.SubjectAreaID "
			+ ", bi.StandardID "
			+ ", bi.BenchmarkGroupID "
			+ ", bi.BenchmarkID "
			+ ", bi.ID "
			+ ", (CASE WHEN bi.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(bi.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + benchmark_instance_table + " bi "
			+ "LEFT JOIN " + course_table + " c ";
		if(report_year >= 2021) benchmark_instance_query_string += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
		else benchmark_instance_query_string += "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
		benchmark_instance_query_string += "GROUP BY bi.SubjectAreaID, bi.StandardID, bi.BenchmarkGroupID, bi.BenchmarkID, bi.ID "
			+ "ORDER BY bi.ID;";

		// InstanceName is the joined course name for IDs starting with C, otherwise the instance's
		// own Text with NULL turned into an empty string.
		DataTable benchmark_instance_table_data = DataAccess.RunSqlQuerywithDataTable(benchmark_instance_query_string);

		// Benchmark Groups
		DataTable benchmark_groups = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT DISTINCT Name, ID FROM " + benchmark_group_table + " GROUP BY ID ORDER BY ID;"));

		// Benchmarks
		DataTable benchmarks = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT DISTINCT SubjectAreaID "
			+ ", StandardID "
			+ ", BenchmarkGroupID "
			+ ", ID "
			+ ", Name "
			+ "FROM " + benchmark_table + " "
			+ "GROUP BY SubjectAreaID, StandardID, BenchmarkGroupID, ID "
			+ "ORDER BY ID;"));

		// Table for output
		DataTable advisor_dt = new DataTable();
		// Eight string columns make up the export layout; every row sets Record Type and Text,
		// plus the IDs of its own level and the levels above it.
		DataColumn advisor_dtColumn_record_type = new DataColumn("Record Type");
		DataColumn advisor_dtColumn_subject_area = new DataColumn("Subject Area ID");
		DataColumn advisor_dtColumn_standard = new DataColumn("Standard ID");
		DataColumn advisor_dtColumn_sta = new DataColumn("Standard Instance ID");
		DataColumn advisor_dtColumn_bg = new DataColumn("Benchmark Group ID");
		DataColumn advisor_dtColumn_b = new DataColumn("Benchmark ID");
		DataColumn advisor_dtColumn_bi = new DataColumn("Benchmark Instance ID");
		DataColumn advisor_dtColumn_text = new DataColumn("Text");
		advisor_dtColumn_record_type.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_subject_area.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_standard.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_sta.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_bg.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_b.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_bi.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_text.DataType = System.Type.GetType("System.String");
		advisor_dt.Columns.Add(advisor_dtColumn_record_type);
		advisor_dt.Columns.Add(advisor_dtColumn_subject_area);
		advisor_dt.Columns.Add(advisor_dtColumn_standard);
		advisor_dt.Columns.Add(advisor_dtColumn_sta);
		advisor_dt.Columns.Add(advisor_dtColumn_bg);
		advisor_dt.Columns.Add(advisor_dtColumn_b);
		advisor_dt.Columns.Add(advisor_dtColumn_bi);
		advisor_dt.Columns.Add(advisor_dtColumn_text);



		// Selection criteria
		string[] advisor_final_criteria_array = new string[subject_areas.Rows.Count];

		// Check sort order
		if (ddl_sort_order.SelectedValue == "B")
		{
			// Loop through each subject area
			for (int i = 0; i < subject_areas.Rows.Count; i++)
			{
				// Enable print button
				btn_print.Enabled = true;
				// These are set only inside the loop, so with no subject areas the button and
				// label keep whatever state they had before this request.
				lbl_include.Visible = true;

				// Get subject area data
				string subject_area_id = Convert.ToString(subject_areas.Rows[i]["ID"]);
				string subject_area_name = Convert.ToString(subject_areas.Rows[i]["Name"]);

				// Print subject area row
				DataRow advisor_subject_area_row = advisor_dt.NewRow();
				// The SA row comes first for each subject area, so every row after it up to the
				// next SA row belongs to that area.
				advisor_subject_area_row["Record Type"] = "SA";
				advisor_subject_area_row["Subject Area ID"] = subject_area_id;
				advisor_subject_area_row["Text"] = subject_area_name;
				advisor_dt.Rows.Add(advisor_subject_area_row);

				// ID
				string current_subject_area_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(subject_areas.Rows[i]["ID"]));

				// Expression
				advisor_final_criteria_array[i] = "SubjectAreaID = '" + current_subject_area_id + "'";

				// Find standards
				DataRow[] MyDrArray_2 = standards.Select(advisor_final_criteria_array[i]);
				int count = MyDrArray_2.Length;
				// A subject area with no standards still gets its SA row, but nothing under it.
				if (MyDrArray_2.Length != 0)
				{
					string advisor_name = "";
					for (int j = 0; j < MyDrArray_2.Length; j++)
					{
						// Get standard data
						string standard_id = Convert.ToString(MyDrArray_2[j]["ID"]);
						advisor_name = Convert.ToString(MyDrArray_2[j]["Name"]);

						// Print standard row
						DataRow advisor_subject_area_row_2 = advisor_dt.NewRow();
						// One ST row for each standard whose SubjectAreaID matches; because
						// standards are grouped by ID and SubjectAreaID, a standard ID used in two
						// areas appears under each.
						advisor_subject_area_row_2["Record Type"] = "ST";
						advisor_subject_area_row_2["Subject Area ID"] = subject_area_id;
						advisor_subject_area_row_2["Standard ID"] = standard_id;
						advisor_subject_area_row_2["Text"] = advisor_name;
						advisor_dt.Rows.Add(advisor_subject_area_row_2);

						// Criteria array
						string[] advisor_final_criteria_array_2 = new string[MyDrArray_2.Length];

						// ID
						string standard_id_2 = Convert.ToString(MyDrArray_2[j]["ID"]);

						// Expression
						advisor_final_criteria_array_2[j] = "SubjectAreaID = '" + Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '" + Common_thread_safe.CleanDataTableSelectLiterals(standard_id_2) + "' ";

						// Include associated standard instances?
						if (cb_include_standard_instance.Checked == true)
						{
							// Find standard instances
							DataRow[] AdvisorMyDrArray_2 = standard_instance_table_data.Select(advisor_final_criteria_array_2[j]);

							// Loop through records
							for (int k = 0; k < AdvisorMyDrArray_2.Length; k++)
							{
								// In this Benchmark Group branch, STI rows follow their ST row and
								// come before any BG rows of the same standard.
								string id = Convert.ToString(AdvisorMyDrArray_2[k]["ID"]);
								string instance_name = Convert.ToString(AdvisorMyDrArray_2[k]["InstanceName"]);

								// Print standard instance row
								DataRow advisor_benchmark_instance_dr = advisor_dt.NewRow();
								advisor_benchmark_instance_dr["Record Type"] = "STI";
								advisor_benchmark_instance_dr["Subject Area ID"] = subject_area_id;
								advisor_benchmark_instance_dr["Standard ID"] = standard_id;
								advisor_benchmark_instance_dr["Standard Instance ID"] = id;
								advisor_benchmark_instance_dr["Text"] = instance_name;
								advisor_dt.Rows.Add(advisor_benchmark_instance_dr);
							}
						}

						// Loop through benchmark groups
						int AdvisorCount2 = benchmark_groups.Rows.Count;
						// Every benchmark group is written under every standard, whether or not it
						// has benchmarks there. For example, 3 standards and 4 groups give 12 BG
						// rows for that subject area, even if most groups select no benchmarks.
						for (int k = 0; k < AdvisorCount2; k++)
						{

							// Get benchmark group data
							string benchmark_group_id = Convert.ToString(benchmark_groups.Rows[k]["ID"]);
							string benchmark_group_name = Convert.ToString(benchmark_groups.Rows[k]["Name"]);

							// Criteria array
							string[] advisor_final_criteria_array_3 = new string[MyDrArray_2.Length];

							// Expression
							advisor_final_criteria_array_3[j] = "SubjectAreaID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "'";

							// Find benchmarks
							DataRow[] ViewMyDrArray_3 = benchmarks.Select(advisor_final_criteria_array_3[j]);

							// Print benchmark group row
							DataRow advisor_student_info_row = advisor_dt.NewRow();
							// The BG row is added before its benchmarks are written, so B rows
							// always follow their group row.
							advisor_student_info_row["Record Type"] = "BG";
							advisor_student_info_row["Subject Area ID"] = subject_area_id;
							advisor_student_info_row["Standard ID"] = standard_id;
							advisor_student_info_row["Benchmark Group ID"] = benchmark_group_id;
							advisor_student_info_row["Text"] = benchmark_group_name;
							advisor_dt.Rows.Add(advisor_student_info_row);

							// Loop through records
							for (int l = 0; l < ViewMyDrArray_3.Length; l++)
							{
								string benchmark_id = Convert.ToString(ViewMyDrArray_3[l]["ID"]);
								string benchmark_name = Convert.ToString(ViewMyDrArray_3[l]["Name"]);

								// Print benchmark row
								DataRow advisor_benchmark_row = advisor_dt.NewRow();
								// A B row is written for each benchmark matching all three parent
								// IDs, and its BI rows follow it directly.
								advisor_benchmark_row["Record Type"] = "B";
								advisor_benchmark_row["Subject Area ID"] = subject_area_id;
								advisor_benchmark_row["Standard ID"] = standard_id;
								advisor_benchmark_row["Benchmark Group ID"] = benchmark_group_id;
								advisor_benchmark_row["Benchmark ID"] = benchmark_id;
								advisor_benchmark_row["Text"] = benchmark_name;
								advisor_dt.Rows.Add(advisor_benchmark_row);

								// Criteria array
								string[] advisor_final_criteria_array_4 = new string[ViewMyDrArray_3.Length];

								// Expression
								advisor_final_criteria_array_4[l] = "SubjectAreaID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID =  '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "' AND BenchmarkID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_id) + "'";

								// Find benchmark instances
								DataRow[] AdvisorMyDrArray_3 = benchmark_instance_table_data.Select(advisor_final_criteria_array_4[l]);

								// Include associated benchmark instances?
								if (cb_include_benchmark_instance.Checked == true)
								{
									// Loop through records
									for (int m = 0; m < AdvisorMyDrArray_3.Length; m++)
									{
										string id = Convert.ToString(AdvisorMyDrArray_3[m]["ID"]);
										string instance_name = Convert.ToString(AdvisorMyDrArray_3[m]["InstanceName"]);

										// Print benchmark instance row
										DataRow advisor_benchmark_instance_dr = advisor_dt.NewRow();
										// For a course-based instance the Text is the course name,
										// otherwise the instance's own text or an empty string.
										advisor_benchmark_instance_dr["Record Type"] = "BI";
										advisor_benchmark_instance_dr["Subject Area ID"] = subject_area_id;
										advisor_benchmark_instance_dr["Standard ID"] = standard_id;
										advisor_benchmark_instance_dr["Benchmark Group ID"] = benchmark_group_id;
										advisor_benchmark_instance_dr["Benchmark ID"] = benchmark_id;
										advisor_benchmark_instance_dr["Text"] = instance_name;
										advisor_benchmark_instance_dr["Benchmark Instance ID"] = id;
										advisor_dt.Rows.Add(advisor_benchmark_instance_dr);
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// Loop through each subject area
			for (int i = 0; i < subject_areas.Rows.Count; i++)
			{
				// Enable print button
				btn_print.Enabled = true;
				// This Subject Area branch writes SA, ST, BG, B and BI rows in the same order as
				// the Benchmark Group branch but never adds STI rows, so
				// cb_include_standard_instance has no effect on the export under this order.
				lbl_include.Visible = true;

				// Get subject area data
				string subject_area_id = Convert.ToString(subject_areas.Rows[i]["ID"]);
				string subject_area_name = Convert.ToString(subject_areas.Rows[i]["Name"]);

				// Print subject area row
				DataRow advisor_subject_area_row = advisor_dt.NewRow();
				// Same SA row as in the other branch; every row that follows belongs to this area
				// until the next SA row.
				advisor_subject_area_row["Record Type"] = "SA";
				advisor_subject_area_row["Subject Area ID"] = subject_area_id;
				advisor_subject_area_row["Text"] = subject_area_name;
				advisor_dt.Rows.Add(advisor_subject_area_row);

				// ID
				string current_subject_area_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(subject_areas.Rows[i]["ID"]));

				// Expression
				advisor_final_criteria_array[i] = "SubjectAreaID = '" + current_subject_area_id + "'";

				// Find standards
				DataRow[] MyDrArray_2 = standards.Select(advisor_final_criteria_array[i]);
				int count = MyDrArray_2.Length;
				if (MyDrArray_2.Length != 0)
				{
					string advisor_name = "";
					for (int j = 0; j < MyDrArray_2.Length; j++)
					{
						// Get standard data
						string standard_id = Convert.ToString(MyDrArray_2[j]["ID"]);
						advisor_name = Convert.ToString(MyDrArray_2[j]["Name"]);

						// Print standard row
						DataRow advisor_subject_area_row_2 = advisor_dt.NewRow();
						advisor_subject_area_row_2["Record Type"] = "ST";
						advisor_subject_area_row_2["Subject Area ID"] = subject_area_id;
						advisor_subject_area_row_2["Standard ID"] = standard_id;
						advisor_subject_area_row_2["Text"] = advisor_name;
						advisor_dt.Rows.Add(advisor_subject_area_row_2);

						// Loop through benchmark groups
						int AdvisorCount2 = benchmark_groups.Rows.Count;
						// As above, each benchmark group is written once for each standard,
						// whether or not it has benchmarks.
						for (int k = 0; k < AdvisorCount2; k++)
						{

							// Get benchmark group data
							string benchmark_group_id = Convert.ToString(benchmark_groups.Rows[k]["ID"]);
							string benchmark_group_name = Convert.ToString(benchmark_groups.Rows[k]["Name"]);

							// Print benchmark group row
							DataRow advisor_student_info_row = advisor_dt.NewRow();
							advisor_student_info_row["Record Type"] = "BG";
							advisor_student_info_row["Subject Area ID"] = subject_area_id;
							advisor_student_info_row["Standard ID"] = standard_id;
							advisor_student_info_row["Benchmark Group ID"] = benchmark_group_id;
							advisor_student_info_row["Text"] = benchmark_group_name;
							advisor_dt.Rows.Add(advisor_student_info_row);


							// Criteria array
							string[] AdvisorMyDrArray_final_2 = new string[MyDrArray_2.Length];

							// Expression
							AdvisorMyDrArray_final_2[j] = "SubjectAreaID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID =  '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "'";

							// Find benchmarks
							DataRow[] MyDrArray_3 = benchmarks.Select(AdvisorMyDrArray_final_2[j]);

							// Loop through records
							for (int l = 0; l < MyDrArray_3.Length; l++)
							{
								string benchmark_id = Convert.ToString(MyDrArray_3[l]["ID"]);
								string benchmark_name = Convert.ToString(MyDrArray_3[l]["Name"]);

								// Print benchmark row
								DataRow advisor_benchmark_row = advisor_dt.NewRow();
								// Benchmarks are selected by subject area, standard and group
								// together; a benchmark whose parent IDs differ in any of the
								// three is never written under this group.
								advisor_benchmark_row["Record Type"] = "B";
								advisor_benchmark_row["Subject Area ID"] = subject_area_id;
								advisor_benchmark_row["Standard ID"] = standard_id;
								advisor_benchmark_row["Benchmark Group ID"] = benchmark_group_id;
								advisor_benchmark_row["Benchmark ID"] = benchmark_id;
								advisor_benchmark_row["Text"] = benchmark_name;
								advisor_dt.Rows.Add(advisor_benchmark_row);

								// Criteria array
								string[] MyDrArray_final_4 = new string[MyDrArray_3.Length];

								// Expression
								MyDrArray_final_4[l] = "SubjectAreaID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "' AND BenchmarkID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_id) + "'";

								// Find benchmark instances
								DataRow[] ViewMyDrArray_3 = benchmark_instance_table_data.Select(MyDrArray_final_4[l]);

								// Include associated benchmark instances?
								if (cb_include_benchmark_instance.Checked == true)
								{

									// Loop through records
									for (int m = 0; m < ViewMyDrArray_3.Length; m++)
									{
										string id = Convert.ToString(ViewMyDrArray_3[m]["ID"]);
										string instance_name = Convert.ToString(ViewMyDrArray_3[m]["InstanceName"]);

										// Print benchmark instance row
										DataRow advisor_benchmark_instance_dr = advisor_dt.NewRow();
										advisor_benchmark_instance_dr["Record Type"] = "BI";
										advisor_benchmark_instance_dr["Subject Area ID"] = subject_area_id;
										advisor_benchmark_instance_dr["Standard ID"] = standard_id;
										advisor_benchmark_instance_dr["Benchmark Group ID"] = benchmark_group_id;
										advisor_benchmark_instance_dr["Benchmark ID"] = benchmark_id;
										advisor_benchmark_instance_dr["Text"] = instance_name;
										advisor_benchmark_instance_dr["Benchmark Instance ID"] = id;
										advisor_dt.Rows.Add(advisor_benchmark_instance_dr);
									}
								}
							}
						}
					}
				}
			}
		}


		// Returns the flat table; with no subject areas it has the eight columns and no rows.
		return advisor_dt;
	}

	/// <summary>
	/// Renders both trees on screen from the same lookups as search(). For 2021 and later it
	/// rewrites course-based instance IDs for display. It builds two-column ItemName/Indent tables,
	/// where ItemName is an ID and a name joined by two spaces.
	/// </summary>
	protected void btn_search_Click(object sender, EventArgs e)
	{
		// Populate labels and show panels
		lbl_sort_by.Text = ddl_sort_order.SelectedItem.Text;
		lbl_sort_by_bm.Text = ddl_sort_order.SelectedItem.Text;
		ph_advisor_output.Visible = false;
		ph_standard_output.Visible = false;


		string course_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string current_student_table = SqlTableDefinitions.GetAYearTablename("Students");
		string standard_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
		string subject_area_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
		string benchmark_group_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
		string benchmark_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
		string benchmark_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
		string student_record_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
		string standard_instance_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
		string result_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
		short report_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// Subject Areas
		DataTable subject_areas = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID , Name FROM " + subject_area_table + " GROUP BY ID ORDER BY ID;");

		// Standards
		DataTable standards = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT DISTINCT ID , Name , SubjectAreaID FROM "
			+ standard_table + " GROUP BY ID, SubjectAreaID ORDER BY ID, SubjectAreaID;")
		);

		// Standard Instances
		string standard_instance_query_string = "";
		if (report_year >= 2021)
		{
			// For 2021 and later, a course-based instance shows C plus the joined UserCourseID
			// left-padded with zeros to 11 characters, so 42 becomes C00000000042; grouping and
			// ordering still use the stored si.ID.
			standard_instance_query_string = "SELECT DISTINCT si.SubjectAreaID "
			+ ", si.StandardID "
			+ ", (CASE WHEN si.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0)) ELSE si.ID END) AS ID "
			+ ", (CASE WHEN si.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(si.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + standard_instance_table + " si "
			+ "LEFT JOIN " + course_table
			+ " c ON c.CourseNum = SUBSTRING(si.ID, 2, 4) "
			+ "GROUP BY si.SubjectAreaID, si.StandardID, si.ID "
			+ "ORDER BY si.ID;";
		}
		else
		{
			// Before 2021, the stored ID is shown unchanged and the join uses a three-character
			// course number.
			standard_instance_query_string = "SELECT DISTINCT si.SubjectAreaID "
			+ ", si.StandardID "
			+ ", si.ID "
			+ ", (CASE WHEN si.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(si.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + standard_instance_table + " si "
			+ "LEFT JOIN " + course_table
			+ " c ON c.CourseNum = SUBSTRING(si.ID, 2, 3) "
			+ "GROUP BY si.SubjectAreaID, si.StandardID, si.ID "
			+ "ORDER BY si.ID;";
		}

		DataTable standard_instance_table_data = DataAccess.RunSqlQuerywithDataTable(standard_instance_query_string);

		ph_standard_output.Visible = true;

		// Table for output
		DataTable dt = new DataTable();
		DataColumn dtColumn = new DataColumn("ItemName");
		DataColumn dtColumn4 = new DataColumn("Indent");
		dtColumn.DataType = System.Type.GetType("System.String");
		// Indent is a 64-bit integer column; both ItemDataBound handlers read it back through
		// ToString and Convert.ToInt32.
		dtColumn4.DataType = System.Type.GetType("System.Int64");
		dt.Columns.Add(dtColumn);
		dt.Columns.Add(dtColumn4);



		// Select criteria
		string[] sa_expression_array = new string[subject_areas.Rows.Count];

		// Loop through each subject area
		for (int i = 0; i < subject_areas.Rows.Count; i++)
		{
			// Enable print button
			btn_print.Enabled = true;
			// The standards caption is shown only after at least one subject area has been walked.
			lbl_standard.Visible = true;

			// Get subject area data
			string subject_area_id = Convert.ToString(subject_areas.Rows[i]["ID"]);
			// ItemName is the ID, two spaces, then the name: ID MA with name Math gives "MA
			// Math".
			string name_label_text = Convert.ToString(subject_areas.Rows[i]["ID"]);
			name_label_text = name_label_text + "  " + Convert.ToString(subject_areas.Rows[i]["Name"]);

			// Print group row
			DataRow dr = dt.NewRow();
			dr["ItemName"] = name_label_text;
			// Standards tree levels: 1 subject area, 2 standard, 3 standard instance.
			dr["Indent"] = 1;
			dt.Rows.Add(dr);

			// ID
			string current_subject_area_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(subject_areas.Rows[i]["ID"]));

			// Expression
			sa_expression_array[i] = "SubjectAreaID = '" + current_subject_area_id + "'";

			// Find standards
			DataRow[] MyDrArray_2 = standards.Select(sa_expression_array[i]);
			int count = MyDrArray_2.Length;
			if (MyDrArray_2.Length != 0)
			{
				string advisor_name = "";
				for (int j = 0; j < MyDrArray_2.Length; j++)
				{
					advisor_name = MyDrArray_2[j]["ID"].ToString();
					advisor_name = advisor_name + "  " + MyDrArray_2[j]["Name"].ToString();

					// Print standard row
					DataRow DataRow_3 = dt.NewRow();
					DataRow_3["ItemName"] = advisor_name;
					DataRow_3["Indent"] = 2;
					dt.Rows.Add(DataRow_3);

					// Criteria array
					string[] st_expression_array = new string[MyDrArray_2.Length];

					// ID
					string standard_id_2 = Convert.ToString(MyDrArray_2[j]["ID"]);

					// Expression
					st_expression_array[j] = "SubjectAreaID = '"
						+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
						+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id_2) + "' ";

					// Run view query for associated standard instances
					DataRow[] MyDrArray_3 = standard_instance_table_data.Select(st_expression_array[j]);

					// Include associated standard instances?
					if (cb_include_standard_instance.Checked == true)
					{
						// Loop through records
						for (int m = 0; m < MyDrArray_3.Length; m++)
						{
							// Standard instance rows show CourseName rather than InstanceName;
							// when no course is joined, DBNull.ToString() gives an empty string,
							// so the row shows only the ID and two spaces.
							advisor_name = MyDrArray_3[m]["ID"].ToString();
							advisor_name = advisor_name + "  " + MyDrArray_3[m]["CourseName"].ToString();

							// Print standard instance row
							DataRow DataRow_4 = dt.NewRow();
							DataRow_4["ItemName"] = advisor_name;
							DataRow_4["Indent"] = 3;
							dt.Rows.Add(DataRow_4);
						}
					}
				}
			}

			// Bind data
			rpt_student_parent.DataSource = dt;
			// DataBind runs inside the subject-area loop and rebinds the repeater to the growing
			// table on each pass. The last pass shows every row; with no subject areas the
			// repeater is not bound in this request.
			rpt_student_parent.DataBind();
		}

		// The benchmark area is made visible before its data is built, whatever the later loops
		// produce.
		ph_advisor_output.Visible = true;

		// Benchmark Instances
		// Build query
		string advisor_query_string = "";

		if (report_year >= 2021)
		{
			// Same ID rewrite as for standard instances: a course-based benchmark instance shows C
			// plus the UserCourseID padded to 11 characters, while grouping and ordering use the
			// stored bi.ID.
			advisor_query_string = "SELECT DISTINCT bi.SubjectAreaID "
			+ ", bi.StandardID "
			+ ", bi.BenchmarkGroupID "
			+ ", bi.BenchmarkID "
			+ ", (CASE WHEN bi.ID LIKE 'C%' THEN CONCAT('C', LPAD(c.UserCourseID, 11, 0)) ELSE bi.ID END) AS ID "
			+ ", (CASE WHEN bi.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(bi.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + benchmark_instance_table + " bi "
			+ "LEFT JOIN " + course_table
			+ " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) "
			+ "GROUP BY bi.SubjectAreaID, bi.StandardID, bi.BenchmarkGroupID, bi.BenchmarkID, bi.ID "
			+ "ORDER BY bi.ID;";
		}
		else
		{
			advisor_query_string = "SELECT DISTINCT bi.SubjectAreaID "
			+ ", bi.StandardID "
			+ ", bi.BenchmarkGroupID "
			+ ", bi.BenchmarkID "
			+ ", bi.ID "
			+ ", (CASE WHEN bi.ID LIKE 'C%' THEN c.CourseName ELSE IFNULL(bi.Text, '') END) AS InstanceName "
			+ ", c.CourseName "
			+ "FROM " + benchmark_instance_table + " bi "
			+ "LEFT JOIN " + course_table
			+ " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) "
			+ "GROUP BY bi.SubjectAreaID, bi.StandardID, bi.BenchmarkGroupID, bi.BenchmarkID, bi.ID "
			+ "ORDER BY bi.ID;";
		}

		DataTable benchmark_instance_table_data = DataAccess.RunSqlQuerywithDataTable(advisor_query_string);

		// Benchmark Groups
		string groups_query_string = "SELECT DISTINCT Name, ID FROM " + benchmark_group_table + " GROUP BY ID ORDER BY ID;";
		// Benchmark groups are not filtered by subject area or standard, so the same full list is
		// walked under each parent.
		DataTable benchmark_groups = DataAccess.RunSqlQuerywithDataTable(groups_query_string);

		// Benchmarks
		string benchmarks_query_string = "SELECT DISTINCT SubjectAreaID "
			+ ", StandardID "
			+ ", BenchmarkGroupID "
			+ ", ID "
			+ ", Name "
			+ "FROM " + benchmark_table + " "
			+ "GROUP BY SubjectAreaID, StandardID, BenchmarkGroupID, ID "
			+ "ORDER BY ID;";

		DataTable benchmarks = DataAccess.RunSqlQuerywithDataTable(benchmarks_query_string);

		// Table for output
		DataTable advisor_dt = new DataTable();
		DataColumn advisor_dtColumn = new DataColumn("ItemName");
		DataColumn advisor_dtColumn_4 = new DataColumn("Indent");
		advisor_dtColumn.DataType = System.Type.GetType("System.String");
		advisor_dtColumn_4.DataType = System.Type.GetType("System.Int64");
		advisor_dt.Columns.Add(advisor_dtColumn);
		advisor_dt.Columns.Add(advisor_dtColumn_4);



		// Select criteria
		string[] advisor_final_criteria_array = new string[subject_areas.Rows.Count];

		// Loop through each subject area
		if (ddl_sort_order.SelectedValue == "B")
		{
			// Benchmark Group order: within each subject area the group loop is outside the
			// standard loop, so each standard is repeated under every group. Rows come out as
			// SA(1), then for each group and standard: standard(2), group(3), that pair's
			// benchmarks(4) and instances(5). For example, 2 standards and 3 groups give 6
			// standard rows and 6 group rows in that area.
			for (int i = 0; i < subject_areas.Rows.Count; i++)
			{
				// Enable print button
				btn_print.Enabled = true;
				lbl_include.Visible = true;

				// Get subject area data
				string subject_area_id = Convert.ToString(subject_areas.Rows[i]["ID"]);
				string advisor_name_label_text = Convert.ToString(subject_areas.Rows[i]["ID"]);
				advisor_name_label_text = advisor_name_label_text + "  " + Convert.ToString(subject_areas.Rows[i]["Name"]);

				// Print group row
				DataRow advisor_dr = advisor_dt.NewRow();
				advisor_dr["ItemName"] = advisor_name_label_text;
				advisor_dr["Indent"] = 1;
				advisor_dt.Rows.Add(advisor_dr);

				// Loop through benchmark groups
				for (int j = 0, count3 = benchmark_groups.Rows.Count; j < count3; j++)
				{
					string benchmark_group_id = Convert.ToString(benchmark_groups.Rows[j]["ID"]);
					// The group label is built once per group and reused for the group row written
					// under each standard.
					string advisor_name = benchmark_group_id + "  " + Convert.ToString(benchmark_groups.Rows[j]["Name"]);

					string current_subject_area_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(subject_areas.Rows[i]["ID"]));

					// Expression
					advisor_final_criteria_array[i] = "SubjectAreaID = '" + current_subject_area_id + "'";

					// Find standards
					DataRow[] AdvisorMyDrArray_2 = standards.Select(advisor_final_criteria_array[i]);
					// The standards filter depends only on the subject area, so the same standards
					// are selected again for every group.
					int AdvisorCount2 = AdvisorMyDrArray_2.Length;
					if (AdvisorMyDrArray_2.Length != 0)
					{
						string advisor_name_2 = "";
						for (int st_index = 0; st_index < AdvisorMyDrArray_2.Length; st_index++)
						{
							advisor_name_2 = AdvisorMyDrArray_2[st_index]["ID"].ToString();
							advisor_name_2 = advisor_name_2 + "  " + AdvisorMyDrArray_2[st_index]["Name"].ToString();

							// Print group row
							DataRow advisor_dr_2 = advisor_dt.NewRow();
							advisor_dr_2["ItemName"] = advisor_name_2;
							advisor_dr_2["Indent"] = 2;
							advisor_dt.Rows.Add(advisor_dr_2);

							// Print group row
							DataRow advisor_dr_3 = advisor_dt.NewRow();
							// The group row follows the standard row, so each group sits one level
							// below the standard it is paired with.
							advisor_dr_3["ItemName"] = advisor_name;
							advisor_dr_3["Indent"] = 3;
							advisor_dt.Rows.Add(advisor_dr_3);


							// Criteria array
							string[] AdvisorMyDrArray_final_2 = new string[AdvisorMyDrArray_2.Length];

							// ID
							string standard_id = Convert.ToString(AdvisorMyDrArray_2[st_index]["ID"]);

							// Expression
							AdvisorMyDrArray_final_2[st_index] = "SubjectAreaID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID =  '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "'";

							// Find benchmarks
							DataRow[] AdvisorMyDrArray_3 = benchmarks.Select(AdvisorMyDrArray_final_2[st_index]);

							// Loop through records
							for (int k = 0; k < AdvisorMyDrArray_3.Length; k++)
							{
								string benchmark_id = Convert.ToString(AdvisorMyDrArray_3[k]["ID"]);
								string advisor_name_3 = benchmark_id + "  " + Convert.ToString(AdvisorMyDrArray_3[k]["Name"]);

								// Print benchmark row
								DataRow advisor_student_info_row_5 = advisor_dt.NewRow();
								advisor_student_info_row_5["ItemName"] = advisor_name_3;
								// Benchmark rows sit at indent 4, under the group row written just
								// before them.
								advisor_student_info_row_5["Indent"] = 4;
								advisor_dt.Rows.Add(advisor_student_info_row_5);

								// Criteria array
								string[] AdvisorMyDrArray_final_4 = new string[AdvisorMyDrArray_3.Length];

								// Expression
								AdvisorMyDrArray_final_4[k] = "SubjectAreaID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID =  '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "' AND BenchmarkID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_id) + "'";

								// Find benchmark instances
								DataRow[] AdvisorMyDrArray_5 = benchmark_instance_table_data.Select(AdvisorMyDrArray_final_4[k]);

								// Include associated benchmark instances?
								if (cb_include_benchmark_instance.Checked == true)
								{

									// Loop through records
									for (int l = 0; l < AdvisorMyDrArray_5.Length; l++)
									{
										// Benchmark instance rows use InstanceName, so a
										// non-course instance shows its own text, unlike standard
										// instance rows, which use CourseName.
										string instance_name = AdvisorMyDrArray_5[l]["ID"].ToString();
										instance_name = instance_name + "  " + AdvisorMyDrArray_5[l]["InstanceName"].ToString();

										// Print benchmark instance row
										DataRow advisor_benchmark_instance_dr = advisor_dt.NewRow();
										advisor_benchmark_instance_dr["ItemName"] = instance_name;
										advisor_benchmark_instance_dr["Indent"] = 5;
										advisor_dt.Rows.Add(advisor_benchmark_instance_dr);
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// Subject Area order: each standard(2) is followed by every group(3), then that
			// group's benchmarks(4) and instances(5). Each group still appears once per standard,
			// even when it is empty.
			for (int i = 0; i < subject_areas.Rows.Count; i++)
			{
				// Enable print button
				btn_print.Enabled = true;
				lbl_include.Visible = true;

				// Get subject area data
				string subject_area_id = Convert.ToString(subject_areas.Rows[i]["ID"]);
				string advisor_name_label_text = Convert.ToString(subject_areas.Rows[i]["ID"]);
				advisor_name_label_text = advisor_name_label_text + "  " + Convert.ToString(subject_areas.Rows[i]["Name"]);

				// Print group row
				DataRow advisor_dr = advisor_dt.NewRow();
				advisor_dr["ItemName"] = advisor_name_label_text;
				advisor_dr["Indent"] = 1;
				advisor_dt.Rows.Add(advisor_dr);

				string current_subject_area_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(subject_areas.Rows[i]["ID"]));

				// Expression
				advisor_final_criteria_array[i] = "SubjectAreaID = '" + current_subject_area_id + "'";

				// Find standards
				DataRow[] AdvisorMyDrArray_2 = standards.Select(advisor_final_criteria_array[i]);
				int AdvisorCount2 = AdvisorMyDrArray_2.Length;
				if (AdvisorMyDrArray_2.Length != 0)
				{
					string advisor_name_2 = "";
					for (int st_index = 0; st_index < AdvisorMyDrArray_2.Length; st_index++)
					{
						advisor_name_2 = AdvisorMyDrArray_2[st_index]["ID"].ToString();
						advisor_name_2 = advisor_name_2 + "  " + AdvisorMyDrArray_2[st_index]["Name"].ToString();

						// Print group row
						DataRow advisor_dr_2 = advisor_dt.NewRow();
						advisor_dr_2["ItemName"] = advisor_name_2;
						advisor_dr_2["Indent"] = 2;
						advisor_dt.Rows.Add(advisor_dr_2);


						// Loop through benchmark groups
						for (int j = 0, count3 = benchmark_groups.Rows.Count; j < count3; j++)
						{
							string benchmark_group_id = Convert.ToString(benchmark_groups.Rows[j]["ID"]);
							string advisor_name = benchmark_group_id + "  " + Convert.ToString(benchmark_groups.Rows[j]["Name"]);

							// Print group row
							DataRow advisor_dr_3 = advisor_dt.NewRow();
							advisor_dr_3["ItemName"] = advisor_name;
							advisor_dr_3["Indent"] = 3;
							// The group row is written before its benchmarks are selected, so an
							// empty group still leaves an indent-3 row with nothing under it.
							advisor_dt.Rows.Add(advisor_dr_3);


							// Criteria array
							string[] AdvisorMyDrArray_final_2 = new string[AdvisorMyDrArray_2.Length];

							// ID
							string standard_id = Convert.ToString(AdvisorMyDrArray_2[st_index]["ID"]);

							// Expression
							AdvisorMyDrArray_final_2[st_index] = "SubjectAreaID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID =  '"
								+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "'";

							// Find benchmarks
							DataRow[] AdvisorMyDrArray_3 = benchmarks.Select(AdvisorMyDrArray_final_2[st_index]);

							// Loop through records
							for (int k = 0; k < AdvisorMyDrArray_3.Length; k++)
							{
								string benchmark_id = Convert.ToString(AdvisorMyDrArray_3[k]["ID"]);
								string advisor_name_3 = benchmark_id + "  " + Convert.ToString(AdvisorMyDrArray_3[k]["Name"]);

								// Print benchmark row
								DataRow advisor_student_info_row_5 = advisor_dt.NewRow();
								advisor_student_info_row_5["ItemName"] = advisor_name_3;
								advisor_student_info_row_5["Indent"] = 4;
								advisor_dt.Rows.Add(advisor_student_info_row_5);

								// Criteria array
								string[] AdvisorMyDrArray_final_4 = new string[AdvisorMyDrArray_3.Length];

								// Expression
								AdvisorMyDrArray_final_4[k] = "SubjectAreaID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(subject_area_id) + "' AND StandardID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(standard_id) + "' AND BenchmarkGroupID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_group_id) + "' AND BenchmarkID = '"
									+ Common_thread_safe.CleanDataTableSelectLiterals(benchmark_id) + "'";

								// Find benchmark instances
								DataRow[] AdvisorMyDrArray_5 = benchmark_instance_table_data.Select(AdvisorMyDrArray_final_4[k]);

								// Include associated benchmark instances?
								if (cb_include_benchmark_instance.Checked == true)
								{

									// Loop through records
									for (int l = 0; l < AdvisorMyDrArray_5.Length; l++)
									{
										// advisor_name is reused here after its group row has
										// already been added, so overwriting it does not change
										// that row; the next group iteration builds it again.
										advisor_name = AdvisorMyDrArray_5[l]["ID"].ToString();
										advisor_name = advisor_name + "  " + AdvisorMyDrArray_5[l]["InstanceName"].ToString();

										// Print benchmark instance row
										DataRow advisor_benchmark_instance_dr = advisor_dt.NewRow();
										advisor_benchmark_instance_dr["ItemName"] = advisor_name;
										advisor_benchmark_instance_dr["Indent"] = 5;
										advisor_dt.Rows.Add(advisor_benchmark_instance_dr);
									}
								}
							}
						}
					}
				}
			}
		}


		// Bind data
		rpt_advisors_parent.DataSource = advisor_dt;
		// The benchmark repeater is bound once, after whichever branch ran, unlike the standards
		// repeater that is rebound inside its loop.
		rpt_advisors_parent.DataBind();


		// These explicit Update calls make both panels part of the partial-postback response after
		// the search.
		update_panel_data.Update();
		update_panel_search.Update();
	}

	/// <summary>
	/// Formats each data item of a repeater whose item template contains a Table with ID
	/// BenchMarkTable; the item must be bound to a DataRowView with Indent and ItemName columns.
	/// Header, footer and separator items are skipped. If the table is missing, the cast yields
	/// null and the first property set throws.
	/// </summary>
	protected void rpt_benchmark_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
		{
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				// Find table control
				Table tbl = (Table)e.Item.FindControl("BenchMarkTable");
				// Styling is applied to each item's own table on every bind, so every item renders
				// with the same width, border and bold black text.
				tbl.Width = Unit.Percentage(80.0);
				tbl.BorderStyle = BorderStyle.Solid;
				tbl.BorderWidth = Unit.Pixel(1);
				tbl.CellPadding = 0;
				tbl.CellSpacing = 0;
				tbl.Font.Bold = true;
				tbl.ForeColor = System.Drawing.Color.Black;

				// Row element
				TableRow row = new TableRow();

				// Column 1 element
				TableCell cell1 = new TableCell();
				cell1.Controls.Add(new LiteralControl(string.Empty));
				// The spacer cell is 10 percent wide per indent level: indent 3 gives 30 percent
				// and indent 5 gives 50 percent, which shifts deeper rows to the right.
				cell1.Width = Unit.Percentage(10 * (Convert.ToInt32(((System.Data.DataRowView)(e.Item.DataItem))["Indent"].ToString())));
				row.Cells.Add(cell1);

				// Column 2 element
				TableCell cell2 = new TableCell();
				// ItemName is HTML-encoded before being written as a literal, so names containing
				// < or & show as text rather than as markup.
				cell2.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(((System.Data.DataRowView)(e.Item.DataItem))["ItemName"].ToString())));
				cell2.HorizontalAlign = HorizontalAlign.Left;
				row.Cells.Add(cell2);

				// One row is added per data item, so each repeater item renders as a single-row
				// table.
				tbl.Rows.Add(row);
			}
		}
	}

	/// <summary>
	/// Same formatting as rpt_benchmark_ItemDataBound, for a template whose table has ID
	/// StandardTable. For each data item it also hides a no-data label, so the label stays visible
	/// only when no items are bound.
	/// </summary>
	protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
		{
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				// Find table control
				Table tbl = (Table)e.Item.FindControl("StandardTable");
				tbl.Width = Unit.Percentage(80.0);
				tbl.BorderStyle = BorderStyle.Solid;
				tbl.BorderWidth = Unit.Pixel(1);
				tbl.CellPadding = 0;
				tbl.CellSpacing = 0;
				tbl.Font.Bold = true;
				tbl.ForeColor = System.Drawing.Color.Black;

				// Row element
				TableRow row = new TableRow();

				// Column 1 element
				TableCell cell1 = new TableCell();
				cell1.Controls.Add(new LiteralControl(string.Empty));
				// Indent 1 rows, the subject areas, get a 10 percent spacer; standards get 20 and
				// standard instances 30.
				cell1.Width = Unit.Percentage(10 * (Convert.ToInt32(((System.Data.DataRowView)(e.Item.DataItem))["Indent"].ToString())));
				row.Cells.Add(cell1);

				// Column 2 element
				TableCell cell2 = new TableCell();
				cell2.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(((System.Data.DataRowView)(e.Item.DataItem))["ItemName"].ToString())));
				cell2.HorizontalAlign = HorizontalAlign.Left;
				row.Cells.Add(cell2);

				tbl.Rows.Add(row);
			}

			// Hide a label that appears when no results are found
			try
			{
				// If the item template has no lbl_no_data_s, FindControl returns null and setting
				// Visible throws a NullReferenceException, which the empty catch swallows so
				// binding continues.
				Label lbl = (Label)e.Item.FindControl("lbl_no_data_s");
				lbl.Visible = false;
			}
			catch
			{
			}
		}
	}
}
