/*
 * Checks a building's course catalogue for the MCCC submission and writes that catalogue out as
 * XML text. On first load the page sets its panels by school year, runs Check_Errors and binds a
 * fixed table of old-to-new course codes. The check button reruns Check_Errors, and the export
 * handler runs Create_MCCC_Course_table. Both of those methods read the same enrolled-course query
 * and turn each course into a row of an in-memory table. From there, one collects messages into
 * tables bound to repeaters, and the other appends XML fragments, one per row, to a one-column
 * table. Shared helpers escape text, build tags, read course levels from a lookup table and
 * classify state course codes, and the session entry schoolSpecsYear supplies the school year
 * throughout.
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
using System.Xml.Linq;
using System.Text;
using ObvaDor;

public partial class MCCC_Course_Index_File : System.Web.UI.Page
{

    /// <summary>
    /// Runs on every request but does its setup only on the first, non-postback load. On later
    /// postbacks only the postback-control registration below takes effect, and error checks are
    /// left to the button handler.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers btn_capture as a full-postback control, so a click on it posts the whole page
        // instead of sending an asynchronous partial request through the script manager.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_capture);

        // Convert.ToInt16 returns 0 when the session entry is absent, so a missing school year
        // reaches the default branch of the switch below and leaves every per-year message
        // placeholder hidden. The Int16 result is widened into an int.
        int SchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        if (!this.Page.IsPostBack)
        {
            // Only the branch where LoggedIntoDistrict() returns false goes on to the privilege
            // check, message panels, export visibility, error check and code table. The other
            // branch shows the district panel and returns at once.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }

            // check user privileges
            CurrentUserSettings.GetCurrentUserPriv(7);

            // Each message placeholder is tied to exactly one school year, so at most one of them
            // is visible, and a year outside the listed range shows none.
            this.ph_mccc_messages_0910.Visible = (SchoolYear == 2009);
            ph_mccc_messages_1011.Visible = (SchoolYear == 2010);
            ph_mccc_messages_1112.Visible = (SchoolYear == 2011);
            ph_mccc_messages_1213.Visible = (SchoolYear == 2012);
            ph_mccc_messages_1314.Visible = (SchoolYear == 2013);
            ph_mccc_messages_1415.Visible = (SchoolYear == 2014);
            ph_mccc_messages_1516.Visible = (SchoolYear == 2015);
            ph_mccc_messages_1617.Visible = (SchoolYear == 2016);
            ph_mccc_messages_1718.Visible = (SchoolYear == 2017);
            ph_mccc_messages_1819.Visible = (SchoolYear == 2018);
            ph_mccc_messages_1920.Visible = (SchoolYear == 2019);
            ph_mccc_messages_2021.Visible = (SchoolYear == 2020);
            ph_mccc_messages_2122.Visible = (SchoolYear == 2021);
            ph_mccc_messages_2223.Visible = (SchoolYear == 2022);
            ph_mccc_messages_2324.Visible = (SchoolYear == 2023);
            ph_mccc_messages_2425.Visible = (SchoolYear == 2024);
            ph_mccc_messages_2526.Visible = (SchoolYear == 2025);
            ph_mccc_messages_2627.Visible = (SchoolYear == 2026);

            // Export is hidden for every year except 2025, where it depends on the ZENRETIX-6496
            // beta test membership. For 2026 the summary panel is hidden as well.
            switch (SchoolYear)
            {
                case 2026:
                    this.ph_mccc_export_enabled.Visible =  false;
                    this.pnl_summary.Visible = false;
                    break;
                case 2025:
                    this.ph_mccc_export_enabled.Visible = BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    this.pnl_summary.Visible = BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    break;
                case 2009:
                    this.ph_mccc_export_enabled.Visible=false;
                    break;
                case 2010:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2011:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2012:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2013:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2014:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2015:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2016:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2017:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2018:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2019:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2020:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2021:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2022:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2023:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                case 2024:
                    ph_mccc_export_enabled.Visible = false;
                    break;
                // Years with no case of their own, including 0 from a missing session value, also
                // hide the export placeholder. The summary panel keeps whatever visibility the
                // markup gives it.
                default:
                    ph_mccc_export_enabled.Visible = false;
                    break;
            }

            // Print is shown and enabled before the check runs, so it stays available even when
            // Check_Errors finds no problems.
            btn_print_errors.Visible = true;
            btn_print_errors.Enabled = true;

            // Filling the summary and every error repeater here means the page opens with current
            // results, with no click needed.
            Check_Errors();

            // The crosswalk grid is bound for every year, but its placeholder is made visible only
            // for 2017 just below, so for other years the bound rows are never shown.
            BuildMcccCourseCodeUpdate1718List();

            this.ph_mccc_course_codes_update.Visible = (SchoolYear == 2017);
        }
    }

    /// <summary>
    /// Builds a fixed five-column table of older course codes and binds it to the update grid. Each
    /// row gives a subject area, a category, the old code, the value in Crosswalk and a title.
    /// Crosswalk holds either a five-digit code or the word Remove, which lists no successor code.
    /// Several old codes can share one crosswalk code. Rows reach the grid in the order they are
    /// added.
    /// </summary>
    protected void BuildMcccCourseCodeUpdate1718List()
    {
        Lic_Specs_thread_safe.SchoolSpecsData local_bldgSpecs = Lic_Specs.CurrentBuildingSpecs();

        // add all courses here

        DataTable old_codes = new DataTable();
        // The first DataColumn created here is replaced before use. Each column is a new string
        // column, added in the same order as the row values below, so Rows.Add maps its five
        // arguments to these columns by position.
        DataColumn old_cols = new DataColumn();
        old_cols = new DataColumn();
        old_cols.DataType = System.Type.GetType("System.String");
        old_cols.ColumnName = "OldK8SubjectArea";
        old_codes.Columns.Add(old_cols);
        old_cols = new DataColumn();
        old_cols.DataType = System.Type.GetType("System.String");
        old_cols.ColumnName = "OldK8Category";
        old_codes.Columns.Add(old_cols);
        old_cols = new DataColumn();
        old_cols.DataType = System.Type.GetType("System.String");
        old_cols.ColumnName = "OldK8CourseCode";
        old_codes.Columns.Add(old_cols);
        old_cols = new DataColumn();
        old_cols.DataType = System.Type.GetType("System.String");
        old_cols.ColumnName = "Crosswalk";
        old_codes.Columns.Add(old_cols);
        old_cols = new DataColumn();
        old_cols.DataType = System.Type.GetType("System.String");
        old_cols.ColumnName = "Title";
        old_codes.Columns.Add(old_cols);

        // Rows.Add takes values by column position: subject area, category, old code, crosswalk,
        // title. Reordering the columns above without reordering these arguments would put every
        // value in the wrong column.
        old_codes.Rows.Add("51", "A", "51007", "01027", "IB Language A (English), Middle Years Program");
        old_codes.Rows.Add("51", "A", "51009", "01010", "Language Arts Laboratory");
        old_codes.Rows.Add("51", "A", "51028", "01028", "Language Arts—Kindergarten");
        old_codes.Rows.Add("51", "A", "51029", "01029", "Language Arts—Grade  1");
        old_codes.Rows.Add("51", "A", "51030", "01030", "Language Arts—Grade 2");
        old_codes.Rows.Add("51", "A", "51031", "01031", "Language Arts—Grade 3");
        old_codes.Rows.Add("51", "A", "51032", "01032", "Language Arts—Grade 4");
        old_codes.Rows.Add("51", "A", "51033", "01033", "Language Arts—Grade 5");
        old_codes.Rows.Add("51", "A", "51034", "01034", "Language Arts—Grade 6");
        old_codes.Rows.Add("51", "A", "51035", "01035", "Language Arts—Grade 7");
        old_codes.Rows.Add("51", "A", "51036", "01036", "Language Arts—Grade 8");
        old_codes.Rows.Add("51", "A", "51037", "01037", "Language Arts—Multi-Grade Levels");
        old_codes.Rows.Add("51", "B", "51040", "01040", "Reading—Kindergarten");
        old_codes.Rows.Add("51", "B", "51041", "01041", "Reading—Grade 1");
        old_codes.Rows.Add("51", "B", "51042", "01042", "Reading—Grade 2");
        old_codes.Rows.Add("51", "B", "51043", "01043", "Reading—Grade 3");
        old_codes.Rows.Add("51", "B", "51044", "01044", "Reading—Grade 4");
        old_codes.Rows.Add("51", "B", "51045", "01045", "Reading—Grade 5");
        old_codes.Rows.Add("51", "B", "51046", "01046", "Reading—Grade 6");
        old_codes.Rows.Add("51", "B", "51047", "01047", "Reading—Grade 7");
        old_codes.Rows.Add("51", "B", "51048", "01048", "Reading—Grade 8");
        old_codes.Rows.Add("51", "B", "51049", "01049", "Reading—Multi-Grade Levels");
        old_codes.Rows.Add("51", "B", "51053", "01053", "Literature");
        old_codes.Rows.Add("51", "B", "51066", "01066", "Strategic Reading");
        old_codes.Rows.Add("51", "B", "51067", "01067", "Assisted Reading");
        old_codes.Rows.Add("51", "B", "51068", "01068", "Corrective Reading");
        old_codes.Rows.Add("51", "B", "51097", "Remove", "Literature—Independent Study");
        old_codes.Rows.Add("51", "B", "51099", "Remove", "Literature/Reading—Other");
        old_codes.Rows.Add("51", "C", "51103", "01103", "Composition");
        old_codes.Rows.Add("51", "C", "51104", "01104", "Creative Writing");
        old_codes.Rows.Add("51", "C", "51130", "01130", "Writing—Kindergarten");
        old_codes.Rows.Add("51", "C", "51131", "01131", "Writing—Grade 1");
        old_codes.Rows.Add("51", "C", "51132", "01132", "Writing—Grade 2");
        old_codes.Rows.Add("51", "C", "51133", "01133", "Writing—Grade 3");
        old_codes.Rows.Add("51", "C", "51134", "01134", "Writing—Grade 4");
        old_codes.Rows.Add("51", "C", "51135", "01135", "Writing—Grade 5");
        old_codes.Rows.Add("51", "C", "51136", "01136", "Writing—Grade 6");
        old_codes.Rows.Add("51", "C", "51137", "01137", "Writing—Grade 7");
        old_codes.Rows.Add("51", "C", "51138", "01138", "Writing—Grade 8");
        old_codes.Rows.Add("51", "C", "51139", "01139", "Writing—Multi-Grade Levels");
        old_codes.Rows.Add("51", "C", "51147", "Remove", "Composition—Independent Study");
        old_codes.Rows.Add("51", "C", "51149", "Remove", "Composition—Other");
        old_codes.Rows.Add("51", "D", "51151", "01151", "Public Speaking");
        old_codes.Rows.Add("51", "D", "51155", "01155", "Communications");
        old_codes.Rows.Add("51", "D", "51197", "01997", "English Language and Literature—Independent Study");
        old_codes.Rows.Add("51", "D", "51199", "01997", "English Language and Literature—Other");
        old_codes.Rows.Add("51", "E", "51201", "01201", "English Grammar and Usage");
        old_codes.Rows.Add("51", "E", "51203", "01203", "Language Arts—Test Preparation");
        old_codes.Rows.Add("51", "E", "51204", "01204", "Spelling/Vocabulary");
        old_codes.Rows.Add("51", "F", "51901", "01994", "Summer Intervention—Language Arts");
        old_codes.Rows.Add("51", "F", "51902", "01992", "English Proficiency Development—Reading");
        old_codes.Rows.Add("51", "F", "51903", "01991", "English Proficiency Development—Writing");
        old_codes.Rows.Add("51", "F", "51992", "01994", "English Proficiency Development—Comprehensive Language Arts");
        old_codes.Rows.Add("51", "F", "51996", "Remove", "English Language and Literature—Supplemental");
        old_codes.Rows.Add("51", "F", "51997", "01997", "English Language and Literature—Independent Study");
        old_codes.Rows.Add("51", "F", "51998", "01993", "English Language and Literature—Seminar/Project");
        old_codes.Rows.Add("51", "F", "51999", "01999", "English Language and Literature—Other");
        old_codes.Rows.Add("52", "A", "52001", "02001", "Informal Mathematics");
        old_codes.Rows.Add("52", "A", "52002", "02002", "General Math");
        old_codes.Rows.Add("52", "A", "52003", "02003", "Particular Topics in Comprehensive Mathematics");
        old_codes.Rows.Add("52", "A", "52030", "02030", "Mathematics—Kindergarten");
        old_codes.Rows.Add("52", "A", "52031", "02031", "Mathematics—Grade 1");
        old_codes.Rows.Add("52", "A", "52032", "02032", "Mathematics—Grade 2");
        old_codes.Rows.Add("52", "A", "52033", "02033", "Mathematics—Grade 3");
        old_codes.Rows.Add("52", "A", "52034", "02034", "Mathematics—Grade 4");
        old_codes.Rows.Add("52", "A", "52035", "02035", "Mathematics—Grade 5");
        old_codes.Rows.Add("52", "A", "52036", "02036", "Mathematics—Grade 6");
        old_codes.Rows.Add("52", "A", "52037", "02037", "Mathematics—Grade 7");
        old_codes.Rows.Add("52", "A", "52038", "02052", "Mathematics--Grade 8 ");
        old_codes.Rows.Add("52", "A", "52039", "02039", "Comprehensive Mathematics--Multi-Grade Level");
        old_codes.Rows.Add("52", "A", "52047", "02997", "Matematics - Independent Study");
        old_codes.Rows.Add("52", "A ", "52049", "02999", "Mathematics—Other");
        old_codes.Rows.Add("52", "B", "52051", "02005", "Pre-Algebra");
        old_codes.Rows.Add("52", "B", "52052", "02006", "Algebra I");
        old_codes.Rows.Add("52", "B", "52061", "02061", "Integrated Math—Multiyear Equivalent");
        old_codes.Rows.Add("52", "B", "52067", "02058", "Particular Topics in Algebra");
        old_codes.Rows.Add("52", "B", "52069", "Remove", "Algebra—Other");
        old_codes.Rows.Add("52", "B", "52071", "02071", "Informal Geometry");
        old_codes.Rows.Add("52", "B", "52072", "02072", "Geometry");
        old_codes.Rows.Add("52", "B", "52073", "02073", "Analytic Geometry");
        old_codes.Rows.Add("52", "B", "52074", "02074", "Principles of Algebra and Geometry");
        old_codes.Rows.Add("52", "B", "52075", "02075", "Particular Topics in Geometry");
        old_codes.Rows.Add("52", "B", "52079", "Remove", "Geometry—Other");
        old_codes.Rows.Add("52", "B", "52132", "02040", "IB Mathematics, Middle Years Program");
        old_codes.Rows.Add("52", "C", "52157", "02157", "Consumer Math");
        old_codes.Rows.Add("52", "C", "52158", "Remove", "Particular Topics in Applied Mathematics");
        old_codes.Rows.Add("52", "C", "52159", "Remove", "Applied Mathematics—Other");
        old_codes.Rows.Add("52", "D", "52851", "Remove", "Summer Intervention—Mathematics");
        old_codes.Rows.Add("52", "D", "52852", "02956", "Bilingual Mathematics");
        old_codes.Rows.Add("52", "D", "52991", "02951", "History of Math");
        old_codes.Rows.Add("52", "D", "52993", "02953", "Mathematics—Test Preparation");
        old_codes.Rows.Add("52", "D", "52994", "02954", "Mathematics Proficiency Development");
        old_codes.Rows.Add("52", "D", "52996", "02954", "Mathematics—Supplemental");
        old_codes.Rows.Add("52", "D", "52997", "02997", "Mathematics—Independent Study");
        old_codes.Rows.Add("52", "D", "52998", "02998", "Mathematics—Seminar/Project");
        old_codes.Rows.Add("52", "D", "52999", "02999", "Mathematics—Other");
        old_codes.Rows.Add("73", "A", "73001", "23008", "Field Studies—Nonspecific Subject Area");
        old_codes.Rows.Add("73", "A", "73002", "23009", "Seminar/Project—Nonspecific Subject Area");
        old_codes.Rows.Add("73", "A", "73003", "23997", "Independent Study--Nonspecific Subject Area");
        old_codes.Rows.Add("73", "D", "73201", "23201", "English/Language Arts—Support Services");
        old_codes.Rows.Add("73", "D", "73202", "23202", "Reading—Support Services");
        old_codes.Rows.Add("73", "D", "73203", "23203", "Reading and Writing—Support Services");
        old_codes.Rows.Add("73", "D", "73204", "23204", "Writing—Support Services");
        old_codes.Rows.Add("73", "D", "73205", "23205", "Language Arts/Social Studies Combination—Support Services");
        old_codes.Rows.Add("73", "D", "73206", "23206", "Language Arts Seminar/Project--Support Services");
        old_codes.Rows.Add("73", "D", "73209", "23209", "Particular Topics in Language Arts—Support Services");
        old_codes.Rows.Add("73", "D", "73210", "23210", "Mathematics—Support Services");
        old_codes.Rows.Add("73", "D", "73211", "23211", "Algebra—Support Services");
        old_codes.Rows.Add("73", "D", "73212", "23212", "Geometry—Support Services");
        old_codes.Rows.Add("73", "D", "73213", "23213", "Technical/Comsumer Math—Support Services");
        old_codes.Rows.Add("73", "D", "73214", "23214", "Mathematics Seminar/Project--Support Services");
        old_codes.Rows.Add("73", "D", "73219", "23219", "Particular Topics in Math—Support Services");
        old_codes.Rows.Add("73", "D", "73310", "23310", "Communication Instruction—Support Services");
        old_codes.Rows.Add("73", "D", "73320", "23320", "Integrated Program—Support Services");
        old_codes.Rows.Add("73", "D", "73321", "23321", "Individualized Program—Support Services");
        old_codes.Rows.Add("73", "D", "73329", "23329", "Particular Programs—Support Services");
        old_codes.Rows.Add("73", "D", "73330", "23296", "Seminar/Project—Support Services");
        old_codes.Rows.Add("73", "D", "73331", "23397", "Independent Study—Support Services");
        old_codes.Rows.Add("73", "D", "73399", "23399", "Support Service—Other ");
        old_codes.Rows.Add("73", "E", "73401", "23401", "ESL Communication");
        old_codes.Rows.Add("73", "E", "73402", "23402", "ESL Content Area Orientation");
        old_codes.Rows.Add("73", "E", "73403", "23403", "ESL English/Language Arts Comprehensive");
        old_codes.Rows.Add("73", "E", "73404", "23404", "ESL Listening and Speaking");
        old_codes.Rows.Add("73", "E", "73405", "23405", "ESL Reading");
        old_codes.Rows.Add("73", "E", "73406", "23406", "ESL Writing");
        old_codes.Rows.Add("73", "E", "73407", "23407", "ESL Reading and Writing");
        old_codes.Rows.Add("73", "E", "73408", "23408", "ESL Vocabulary/Language Skills");
        old_codes.Rows.Add("73", "E", "73409", "Remove", "ESL Paricular Topics in Language Arts");
        old_codes.Rows.Add("73", "E", "73410", "Remove", "ESL Language Arts—Other");
        old_codes.Rows.Add("73", "E", "73421", "23421", "ESL Math");
        old_codes.Rows.Add("73", "E", "73422", "Remove", "ESL Paricular Topics in Math");
        old_codes.Rows.Add("73", "E", "73423", "Remove", "ESL Math—Other");
        old_codes.Rows.Add("73", "E", "73496", "23480", "ESL Seminar/Project");
        old_codes.Rows.Add("73", "E", "73497", "23481", "ESL Independent Study");
        old_codes.Rows.Add("73", "E", "73498", "Remove", "ESL Nonspecific Content Areas");
        old_codes.Rows.Add("73", "F", "73851", "23995", "Homebound/Home-based");
        old_codes.Rows.Add("73", "F", "73999", "23999", "Grades K-8—Other");
        old_codes.Rows.Add("74", "A", "74030", "23500", "Kindergarten");
        old_codes.Rows.Add("74", "A", "74031", "23501", "Grade 1");
        old_codes.Rows.Add("74", "A", "74032", "23502", "Grade 2");
        old_codes.Rows.Add("74", "A", "74033", "23503", "Grade 3");
        old_codes.Rows.Add("74", "A", "74034", "23504", "Grade 4");
        old_codes.Rows.Add("74", "A", "74035", "23505", "Grade 5");
        old_codes.Rows.Add("74", "A", "74036", "23506", "Grade 6");
        old_codes.Rows.Add("74", "A", "74037", "23507", "Grade 7");
        old_codes.Rows.Add("74", "A", "74038", "23508", "Grade 8");
        old_codes.Rows.Add("74", "A", "74039", "23509", "Multi-Grade Levels");
        old_codes.Rows.Add("74", "A", "74041", "23020", "IB Primary Years Program");
        old_codes.Rows.Add("74", "A", "74099", "23999", "Non-Specific Subject Area Grade Levels—Other");


        this.gv_mccc_course_code_update.DataSource = old_codes;
        this.gv_mccc_course_code_update.DataBind();
    }

    /// <summary>
    /// Wraps a tag name in angle brackets and ends it with a carriage return, so 'Header' becomes
    /// '&lt;Header&gt;' followed by '\r'. The name is inserted as given, which lets the export pass
    /// a whole root tag, element name plus attributes, as the name.
    /// </summary>
    protected string CreateStartStr(string begin_str)
    {
        begin_str = "<" + begin_str + ">\r";
        return begin_str;
    }

    /// <summary>
    /// Builds the matching close tag with a trailing carriage return, so 'Header' becomes
    /// '&lt;/Header&gt;' followed by '\r'. It takes only a name and adds no attributes, which is
    /// why the root is closed with its bare element name.
    /// </summary>
    protected string CreateEndStr(string end_str)
    {
        end_str = "</" + end_str + ">\r";
        return end_str;
    }

    /// <summary>
    /// Returns a complete element for a non-empty value, so ('Year','2016') gives
    /// '&lt;Year&gt;2016&lt;/Year&gt;' plus '\r'. An empty value gives an empty string, so optional
    /// fields with no data are left out of the file instead of appearing as empty elements. The
    /// value goes in as given, so callers escape text first, and a null value would throw on
    /// Length.
    /// </summary>
    protected string CreateValStr(string variable_str, string val_str)
    {
        if (val_str.Length > 0)
        {
            variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">\r";
        }
        else
        {
            variable_str = "";
        }
        return variable_str;
    }

    /// <summary>
    /// Maps a database flag, read as text, to the XML words true or false. Only 'False' and '0'
    /// give 'false'. Anything else gives 'true', including 'True', '1', the empty string a null
    /// column produces, and lower-case 'false'.
    /// </summary>
    protected string checkBool(string boolVal)
    {
        string stringBool = "true";
        if ((boolVal == "False") || (boolVal == "0"))
        {
            stringBool = "false";
        }

        return stringBool;
    }

    /// <summary>
    /// Reports whether every character of the trimmed text is one of B, G, E, D, A, C, N or X. The
    /// test is case-sensitive and checks every character without stopping early. 'AB' passes, 'AP'
    /// and 'ab' fail, and an empty or all-space string passes because nothing is left to reject.
    /// </summary>
    protected bool CheckCourseLevel(string TempStr_str)
    {
        bool is_valid = true;
        TempStr_str = TempStr_str.Trim();
        char[] letters = TempStr_str.ToCharArray();
        string valid_letters = "BGEDACNX";

        for (int i = 0; i < letters.Length; i++)
        {
            if (!valid_letters.Contains(letters[i].ToString()))
            {
                is_valid = false;
            }
        }
        return is_valid;
    }


    /// <summary>
    /// Reruns the whole check on demand and queries the database again, so edits made since the
    /// page loaded show up in the results.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Recomputes every validation from the database and rebinds the summary and the per-category
    /// repeaters. It queries enrolled courses twice, once grouped by course and once per enrolled
    /// section, and builds the same per-course row table the export builds. Messages go into
    /// separate one-column tables, and a counter for each category counts them. Categories with no
    /// messages have their label and repeater hidden, so only failing checks appear. Only SELECT
    /// statements are issued here.
    /// </summary>
    protected void Check_Errors()
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sgTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string roomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string StandardTable = "static_StandardAddressedCodes_MN";
        string CourseLevelTable = "static_CourseLevelCodes_MN";
        
        Lic_Specs_thread_safe.SchoolSpecsData local_bldgSpecs = Lic_Specs.CurrentBuildingSpecs();
        string BuildingNum = local_bldgSpecs.lic_Number;
        int BuildingYearAsOfFall = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Builds today's date as an eight-digit yyyyMMdd string. Month and day are zero-padded so
        // the text converts to an integer that compares correctly against the schema thresholds.
        string startdate_str = DateTime.Now.Date.Year.ToString() + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
 
        // The schema version depends on the date of the run, not the school year: a date after the
        // higher threshold gives 4, after the lower one gives 3, and otherwise 2. In this method
        // it only labels the summary, and the export repeats the same choice to pick its tags.
        string MCCC_schema = "2";
        if (Convert.ToInt32(startdate_str) > 20160229)
        {
            MCCC_schema = "4";
        }
        else if (Convert.ToInt32(startdate_str) > 20150417)
        {
            MCCC_schema = "3";
        }


        DataTable export_dt = new DataTable();
        DataColumn MCCC = new DataColumn();
        MCCC.DataType = System.Type.GetType("System.String");
        MCCC.ColumnName = "Record";
        export_dt.Columns.Add(MCCC);

        // set up counters
        int int_college_coding_error = 0;
        // Each counter tracks the rows added to its own message table. It supplies the number on
        // that category's summary line and decides whether the category's label and repeater are
        // shown.
        int int_EE_course_level_coding_error = 0;
        int int_EE_state_course_code_coding_error = 0;
        int int_EE_curriculum_coding_error = 0;
        int int_EE_curriculum_implementation_coding_error = 0;
        int int_EE_assessment_coding_error = 0;
        int int_EE_assessment_implementation_coding_error = 0;
        int int_EE_location_code_coding_error = 0;
        int int_EE_program_type_code_coding_error = 0;
        int int_invalid_state_course_code = 0;
        int int_teacher_not_assigned_coding_error = 0;
        int int_site_not_assigned_coding_error = 0;
        int int_comment_coding_error = 0;
        int int_level_not_assigned_coding_error = 0;

        // Both returned tables have a single string column named ERROR. Element 0 becomes the
        // summary here, and element 1 is the template whose columns each per-category message
        // table copies.
        DataTable[] dt_loads_summary = new DataTable[2];
        dt_loads_summary = loadDT_summary();
        DataTable dt_error_summary = dt_loads_summary[0];
        DataTable dt_errors = dt_loads_summary[1];

        // Clone copies only the ERROR column and no rows, so each category starts empty, and its
        // label and repeater stay hidden unless messages are found.
        DataTable dt_mccc_college_coding_error = dt_errors.Clone();
        this.lbl_college_coding_errors.Visible = false;
        this.rpt_college_coding_errors.Visible = false;

        DataTable dt_mccc_ee_course_level_coding_error = dt_errors.Clone();
        this.lbl_ee_course_level_errors.Visible = false;
        this.rpt_ee_course_level_errors.Visible = false;

        DataTable dt_mccc_ee_state_course_code_coding_error = dt_errors.Clone();
        this.lbl_ee_state_course_code_errors.Visible = false;
        this.rpt_ee_state_course_code_errors.Visible = false;

        DataTable dt_invalid_state_course_codes = dt_errors.Clone();
        this.lbl_invalid_state_course_code_errors.Visible = false;
        this.rpt_invalid_state_course_code_errors.Visible = false;

        DataTable dt_mccc_teacher_not_assigned_coding_error = dt_errors.Clone();
        this.lbl_teacher_not_assigned_errors.Visible = false;
        this.rpt_teacher_not_assigned_errors.Visible = false;

        DataTable dt_mccc_site_not_assigned_coding_error = dt_errors.Clone();
        this.lbl_site_not_assigned_errors.Visible = false;
        this.rpt_site_not_assigned_errors.Visible = false;

        DataTable dt_mccc_comment_not_assigned_coding_error = dt_errors.Clone();
        this.lbl_comment_not_assigned_errors.Visible = false;
        this.rpt_comment_not_assigned_errors.Visible = false;

        DataTable dt_mccc_level_not_assigned_coding_error = dt_errors.Clone();
        this.lbl_level_not_assigned_errors.Visible = false;
        this.rpt_level_not_assigned_errors.Visible = false;

        // Holds one row per row of the grouped course query, in the same order. The second
        // validation loop depends on that alignment when it reads college fields back from
        // dt_course_list at the same index.
        DataTable dt_mccc = new DataTable();

        DataColumn cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "LocalCourseCode";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "LocalTitle";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SiteNumber";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "StateCourseCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseLevel";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseLevelCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseComment";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SequenceNumber";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SequenceLimit";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "StandardAddressed";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "GradRequirementIndicator";
        dt_mccc.Columns.Add(cols_dt_mccc);
        // The default is set after the column has joined the table. Every row built below assigns
        // this column from checkBool, so the default is never what gets stored.
        cols_dt_mccc.DefaultValue = "04";

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EndOfCourseIndicator";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCourseCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCourseCredits";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "RubricLevels";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationLocation";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationAbeIndicator";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationFederalProgram";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationStateProgram";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);


        // Returns one row per course. It joins enrolled schedule rows to students, sections,
        // courses and the two static lookups. It keeps the building's sections that have a listed
        // term code, a period that is neither null nor 255, and a non-blank state code. The inner
        // joins drop any course whose level or standard code has no lookup row. A SequenceLimit of
        // 0 is reported as 1. Grouping by CourseNum collapses the many student rows into one per
        // course, sorted by name and then number.
        DataTable dt_course_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            // get list of courses and state course code
            "SELECT sg.Courses, sg.Sections" +
            ", c.ScedCode, c.CourseNum, c.UserCourseID, c.CourseName, c.CollegeCode " +
            ", c.CollegeCourseCode , c.CollegeCreditEarned , c.CourseLevel " +
            ", c.CourseComment , c.StandardAddressed , c.SequenceNumber " +
            ", (CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit " +
            ", c.IsGradRequirement " +
            ", c.IsEndOfCourse " +
            ", c.RubricLevels" +
            ", c.EarlyEducationLocation " +
            ", c.IsEarlyEducationAbeIndicator " +
            ", c.IsEarlyEducationFederalProgram " +
            ", c.IsEarlyEducationStateProgram " +
            ", cs.Period, cs.TermCode, c.BlockLength, 0 AS Remove" +
            ", cl.CourseLevelShortDescription AS CourseLevelCode" +
            ", sa.StandardAddressedShortDescription" +
            " FROM " + sgTable + " sg " +
            " INNER JOIN " + studentTable + " s " +
            " ON sg.StuRefNum=s.StuRefNum" +
            " INNER JOIN " + coursesectionsTable + " cs " +
            " ON sg.Courses=cs.CourseNum " +
                " AND sg.Sections=cs.SectionID" +
            " INNER JOIN " + coursesTable + " c " +
            " ON sg.Courses=c.CourseNum " +
            " INNER JOIN " + CourseLevelTable + " cl " +
            " ON cl.CodeNumber = c.CourseLevel " +
            " INNER JOIN " + StandardTable + " sa " +
            " ON sa.CodeNumber = c.StandardAddressed " +
            " WHERE s.DbBuildingNumber=" + BuildingNum +
            " AND cs.TermCode IS NOT NULL " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
            " AND cs.Period IS NOT NULL AND cs.Period<>255 " +
            " AND c.ScedCode != '' AND c.ScedCode != ' ' AND c.ScedCode IS NOT NULL " +
            " GROUP BY c.CourseNum " +
            "ORDER BY c.CourseName, c.CourseNum");

        // This query is not grouped, so it returns a row for every enrolled student in every
        // qualifying section. The LEFT JOIN keeps sections whose room has no entry in the rooms
        // table and leaves their Site null, so the loop below can flag them.
        DataTable dt_course_check = new DataTable();

        // get list of course sections and check for teacher and site assignments
        dt_course_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " c.CourseNum, c.CourseName, c.UserCourseID, " +
            " cs.Teacher , cs.Room , rm.Site, " +
            " cs.SectionID" +
            " FROM " + sgTable + " sg " +
            " JOIN " + studentTable + " s " +
            " ON sg.StuRefNum=s.StuRefNum" +
            " JOIN " + coursesectionsTable + " cs " +
            " ON sg.Courses=cs.CourseNum " +
                " AND sg.Sections=cs.SectionID" +
            " JOIN " + coursesTable + " c " +
            " ON cs.CourseNum=c.CourseNum " +
            " LEFT JOIN " + roomsTable + " rm " +
            " ON cs.Room = rm.RoomNumber " +
            // left join - errors displayed for room and site not assigned
            " WHERE s.DbBuildingNumber=" + BuildingNum +
            " AND cs.TermCode IS NOT NULL " +
            " AND cs.TermCode<>0 " +
            " AND cs.Period IS NOT NULL AND cs.Period<>255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
            " AND c.ScedCode != '' AND c.ScedCode != ' ' AND c.ScedCode IS NOT NULL " +
            " ORDER BY c.CourseNum;");

        // get list of valid state course codes
        string MCCCCourses_TBL = "static_MCCC_Courses";
        // Loads every listed state course code once, so each course can be checked in memory
        // instead of running a query per course.
        DataTable dt_course_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT Code, Title , Description FROM " + MCCCCourses_TBL + ";");

        // Checks teacher, room and site assignments. Each section appears once per enrolled
        // student, so the same message would otherwise repeat. Each check first searches its table
        // for identical ERROR text and adds the message only when none is found, so a
        // course-and-section pair is counted once.
        for (int i = 0; i < dt_course_check.Rows.Count; i++)
        {
            string Courses_str = "";

            // Messages show the internal CourseNum for school years before 2021 and UserCourseID
            // from 2021 on. The export follows the same rule for LocalCourseCode.
            if (BuildingYearAsOfFall < 2021)
            {
                Courses_str = dt_course_check.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                Courses_str = dt_course_check.Rows[i]["UserCourseID"].ToString();
            }

            string CourseName_str = dt_course_check.Rows[i]["CourseName"].ToString();
            string Teacher_str = dt_course_check.Rows[i]["Teacher"].ToString();
            string Room_str = dt_course_check.Rows[i]["Room"].ToString();
            string Sections_str = dt_course_check.Rows[i]["SectionID"].ToString();
            // A null Site from the LEFT JOIN becomes an empty string through ToString, and that
            // empty string is what the site check tests for.
            string Site_str = dt_course_check.Rows[i]["Site"].ToString();


            // A teacher value of '0' counts as no teacher assigned.
            if (Teacher_str == "0")
            {
                DataRow row_not_assigned = dt_mccc_teacher_not_assigned_coding_error.NewRow();
                string error_str = Courses_str + " " + CourseName_str + " " + Sections_str + " - section needs teacher assigned ";
                error_str = GalmeNia.Common_thread_safe.StripForeignChars(error_str);
                // The filter doubles single quotes, so a course name containing an apostrophe does
                // not end the string literal inside the DataTable filter expression.
                if (dt_mccc_teacher_not_assigned_coding_error.Select("ERROR='" + error_str.Replace("'", "''") + "'").Length == 0)
                {
                    row_not_assigned["ERROR"] = error_str;
                    dt_mccc_teacher_not_assigned_coding_error.Rows.Add(row_not_assigned);
                    int_teacher_not_assigned_coding_error += 1;
                }
            }

            // A room of '0' counts as unassigned, and the joined site is checked only when a room
            // is set. Both cases share the site message table and its counter.
            if (Room_str == "0")
            {
                DataRow row_not_assigned = dt_mccc_site_not_assigned_coding_error.NewRow();
                string error_str = Courses_str + " " + CourseName_str + " " + Sections_str + " - section needs room and/or site assigned  ";
                error_str = GalmeNia.Common_thread_safe.StripForeignChars(error_str);
                if (dt_mccc_site_not_assigned_coding_error.Select("ERROR='" + error_str.Replace("'", "''") + "'").Length == 0)
                {
                    row_not_assigned["ERROR"] = error_str;
                    dt_mccc_site_not_assigned_coding_error.Rows.Add(row_not_assigned);
                    int_site_not_assigned_coding_error += 1;
                }
            }
            else if (Site_str == "" || Site_str == null)
            {
                // site info not available - log error
                DataRow row_not_assigned = dt_mccc_site_not_assigned_coding_error.NewRow();
                string error_str = Courses_str + " " + CourseName_str + " " + Sections_str + " - section needs room and/or site assigned ";
                error_str = GalmeNia.Common_thread_safe.StripForeignChars(error_str);
                if (dt_mccc_site_not_assigned_coding_error.Select("ERROR='" + error_str.Replace("'", "''") + "'").Length == 0)
                {
                    row_not_assigned["ERROR"] = error_str;
                    dt_mccc_site_not_assigned_coding_error.Rows.Add(row_not_assigned);
                    int_site_not_assigned_coding_error += 1;
                }
            }
        } // end for loop

        // *************************************************

        // get EE codes from DB
        string CourseEarlyEducationCurriculum_TBL = "CourseEarlyEducationCurriculum_MN";
        string CourseEarlyEducationAssessment_TBL = "CourseEarlyEducationAssessment_MN";
        string CourseEarlyEducationPrograms_TBL = "CourseEarlyEducationPrograms_MN";
        string staticCourseEarlyEducationCurriculum_TBL = "static_earlyeducationcurriculum_mn";
        string staticCourseEarlyEducationAssessment_TBL = "static_earlyeducationassessment_mn";


        // Each early-education table is read for this building and school year. The name join
        // applies only catalogue entries whose start and end years, where present, bracket the
        // school year, and the LEFT JOIN keeps codes that have no such entry.
        DataTable dt_course_ee_curriculum = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT eec.YearAsOfFall,  eec.BuildingNumber,  eec.CourseNum,  eec.CurriculumCode,  eec.ImplementationCode,  seec.CurriculumName " +
            " FROM " + CourseEarlyEducationCurriculum_TBL + " eec " +
            " LEFT JOIN " +
            staticCourseEarlyEducationCurriculum_TBL + " seec " +
            " ON seec.CurriculumCode = eec.CurriculumCode " +
            " AND (seec.StartYearAsOfFall IS NULL OR seec.StartYearAsOfFall <= " + BuildingYearAsOfFall.ToString() + ") " +
            " AND (seec.EndYearAsOfFall IS NULL OR seec.EndYearAsOfFall >= " + BuildingYearAsOfFall.ToString() + ") " +
            " WHERE YearAsOfFall = " + BuildingYearAsOfFall.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");
            
        
        DataTable dt_course_ee_assessment = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT eea.YearAsOfFall,  eea.BuildingNumber,  eea.CourseNum,  eea.AssessmentCode,  eea.ImplementationCode,  seea.AssessmentName " +
            " FROM " + CourseEarlyEducationAssessment_TBL + " eea " +
            " LEFT JOIN " + staticCourseEarlyEducationAssessment_TBL + " seea " +
            " ON seea.AssessmentCode = eea.AssessmentCode " +
            " AND (seea.StartYearAsOfFall IS NULL OR seea.StartYearAsOfFall <= " + BuildingYearAsOfFall.ToString() + ") " +
            " AND (seea.EndYearAsOfFall IS NULL OR seea.EndYearAsOfFall >= " + BuildingYearAsOfFall.ToString() + ") " +
            " WHERE YearAsOfFall = " + BuildingYearAsOfFall.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");

        DataTable dt_course_ee_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT eep.YearAsOfFall,  eep.BuildingNumber,  eep.CourseNum,  eep.ProgramCode " +
            " FROM " + CourseEarlyEducationPrograms_TBL + " eep " +
            " WHERE YearAsOfFall = " + BuildingYearAsOfFall.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");


        // *********************************************************************

        // populate the data table
        for (int i = 0; i < dt_course_list.Rows.Count; i++)
        {
            // Builds the per-course row. The export's first loop repeats this work with the same
            // rules, except that it also keeps CourseNum and escapes the comment.
            DataRow row_mccc = dt_mccc.NewRow();

            // course_num_str always holds the internal number and drives the site lookup, while
            // Courses_str is the label shown in messages.
            string course_num_str = dt_course_list.Rows[i]["CourseNum"].ToString();
            string Courses_str = "";

            if (BuildingYearAsOfFall < 2021)
            {
                Courses_str = dt_course_list.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                Courses_str = dt_course_list.Rows[i]["UserCourseID"].ToString();
            }

            string CourseName_str = dt_course_list.Rows[i]["CourseName"].ToString();
            // Titles are reduced to permitted characters and XML-escaped here, so messages show
            // the escaped form, such as '&amp;' where the name has an ampersand.
            CourseName_str = MassageStringForPermittedCharactersOnly(CourseName_str);

            string Room_str = "";
            // The filter runs against dt_course_check, which has a row per enrolled student, so
            // any course with more than one matching row gets site '000'. Only a course with a
            // single enrolled row takes its own site, padded to three digits, so 7 becomes '007'
            // and a null site becomes '000'.
            DataRow[] foundRows = dt_course_check.Select("CourseNum=" + course_num_str);
            if (foundRows.Length > 1)
            {
                Room_str = "000";
            }
            else
            {
                Room_str = foundRows[0]["Site"].ToString().PadLeft(3, '0');
            }

            string ScedCode = dt_course_list.Rows[i]["ScedCode"].ToString();
            ScedCode = MassageStringForPermittedCharactersOnly(ScedCode);
            string CourseLevel = dt_course_list.Rows[i]["CourseLevel"].ToString();
            string CourseLevelCode = dt_course_list.Rows[i]["CourseLevelCode"].ToString();
            string CourseComment = dt_course_list.Rows[i]["CourseComment"].ToString();
            string SequenceNumber = dt_course_list.Rows[i]["SequenceNumber"].ToString();
            string SequenceLimit = dt_course_list.Rows[i]["SequenceLimit"].ToString();
            // Turns numeric text such as '03' into '3'. If a conversion fails, the catch keeps the
            // raw text. When only SequenceNumber fails, SequenceLimit still holds its converted
            // value.
            try
            {
                SequenceLimit = Convert.ToInt32(SequenceLimit).ToString();
                SequenceNumber = Convert.ToInt32(SequenceNumber).ToString();
            }
            catch
            {
            }

            string StandardAddressed = dt_course_list.Rows[i]["StandardAddressedShortDescription"].ToString();
            // checkBool turns these flags into 'true' or 'false', so the row never stores the
            // database's own text for them.
            string IsGradRequirement = checkBool(dt_course_list.Rows[i]["IsGradRequirement"].ToString());
            string IsEndOfCourse = checkBool(dt_course_list.Rows[i]["IsEndOfCourse"].ToString());

            // Padding stretches an empty or short college code to six digits: '123' becomes
            // '000123' and an empty value becomes '000000'. The college course code is filtered
            // and escaped first, then left-padded to twenty zeros.
            string CollegeCode = dt_course_list.Rows[i]["CollegeCode"].ToString().PadLeft(6, '0');
            string CollegeCourseCode = dt_course_list.Rows[i]["CollegeCourseCode"].ToString();
            CollegeCourseCode = MassageStringForPermittedCharactersOnly(CollegeCourseCode).PadLeft(20, '0');
            string CollegeCourseCredits = dt_course_list.Rows[i]["CollegeCreditEarned"].ToString();

            // early education data
            string RubricLevels = dt_course_list.Rows[i]["RubricLevels"].ToString();
            string EarlyEducationLocation = dt_course_list.Rows[i]["EarlyEducationLocation"].ToString();
            string IsEarlyEducationAbeIndicator = checkBool(dt_course_list.Rows[i]["IsEarlyEducationAbeIndicator"].ToString());
            string IsEarlyEducationFederalProgram = checkBool(dt_course_list.Rows[i]["IsEarlyEducationFederalProgram"].ToString());
            string IsEarlyEducationStateProgram = checkBool(dt_course_list.Rows[i]["IsEarlyEducationStateProgram"].ToString());

            row_mccc["LocalCourseCode"] = Courses_str;
            row_mccc["LocalTitle"] = CourseName_str;
            row_mccc["SiteNumber"] = Room_str;
            row_mccc["StateCourseCode"] = ScedCode;
            row_mccc["CourseLevel"] = CourseLevel;
            row_mccc["CourseLevelCode"] = CourseLevelCode;
            // early education data
            row_mccc["RubricLevels"] = RubricLevels;
            row_mccc["EarlyEducationLocation"] = EarlyEducationLocation;
            row_mccc["EarlyEducationAbeIndicator"] = IsEarlyEducationAbeIndicator;
            row_mccc["EarlyEducationFederalProgram"] = IsEarlyEducationFederalProgram;
            row_mccc["EarlyEducationStateProgram"] = IsEarlyEducationStateProgram;

            // only courses whose state course code requires a comment keep it
            row_mccc["CourseComment"] = "";
            if (NeedsCourseComment(ScedCode))
            {
                row_mccc["CourseComment"] = CourseComment;
            }

            row_mccc["SequenceNumber"] = SequenceNumber;
            row_mccc["SequenceLimit"] = SequenceLimit;
            row_mccc["StandardAddressed"] = StandardAddressed;
            row_mccc["GradRequirementIndicator"] = IsGradRequirement;
            row_mccc["EndOfCourseIndicator"] = IsEndOfCourse;
            row_mccc["CollegeCode"] = CollegeCode;
            row_mccc["CollegeCourseCode"] = CollegeCourseCode;
            row_mccc["CollegeCourseCredits"] = CollegeCourseCredits;

            dt_mccc.Rows.Add(row_mccc);
        }// for loop

        // Applies the course-level checks to each per-course row. Row i of dt_mccc came from row i
        // of dt_course_list, which is why the college checks read that table at the same index.
        for (int i = 0; i < dt_mccc.Rows.Count; i++)
        {
            string ScedCode_str = dt_mccc.Rows[i]["StateCourseCode"].ToString();
            string Comment_str = dt_mccc.Rows[i]["CourseComment"].ToString();
            string CourseLevel_str = dt_mccc.Rows[i]["CourseLevelCode"].ToString();
            string Courses_str = dt_mccc.Rows[i]["LocalCourseCode"].ToString();
            string CourseName_str = dt_mccc.Rows[i]["LocalTitle"].ToString();

            string MCCC_CourseLevel_str = "";
            // CourseLevel holds the numeric level code. The lookup returns how many level letters
            // it stands for and the letters themselves, and those letters decide whether college
            // data is required. A non-numeric value would throw here.
            Int16 short_CourseLevel = Convert.ToInt16(dt_mccc.Rows[i]["CourseLevel"]);
            Int16 num_levels = Convert.ToInt16(GetNumOfCourseLevelsFromCode(short_CourseLevel, out MCCC_CourseLevel_str));

            // ************** college coding error checks  *************

            if (NeedToSendCollegeData(MCCC_CourseLevel_str))
            {
                // Each failing college field adds its own message and raises the counter, so a
                // course missing all three fields adds three to a count whose summary line speaks
                // of courses.
                if (dt_course_list.Rows[i]["CollegeCode"].ToString().Equals("000000"))
                {
                    DataRow row_college_code_error = dt_mccc_college_coding_error.NewRow();
                    row_college_code_error["ERROR"] = Courses_str + " " + CourseName_str + " - invalid College Code ";
                    dt_mccc_college_coding_error.Rows.Add(row_college_code_error);
                    int_college_coding_error += 1;
                }
                if (dt_course_list.Rows[i]["CollegeCourseCode"].ToString().Equals("00000000000000000000"))
                {
                    DataRow row_college_code_error = dt_mccc_college_coding_error.NewRow();
                    row_college_code_error["ERROR"] = Courses_str + " " + CourseName_str + " - invalid College Course Code ";
                    dt_mccc_college_coding_error.Rows.Add(row_college_code_error);
                    int_college_coding_error += 1;
                }
                if (dt_course_list.Rows[i]["CollegeCreditEarned"].ToString().Equals("0"))
                {
                    DataRow row_college_code_error = dt_mccc_college_coding_error.NewRow();
                    row_college_code_error["ERROR"] = Courses_str + " " + CourseName_str + " - invalid College Course Credits ";
                    dt_mccc_college_coding_error.Rows.Add(row_college_code_error);
                    int_college_coding_error += 1;
                }
            }
            // CourseLevelCode is the lookup table's short description, so a blank description is
            // reported as no course level selected.
            if (CourseLevel_str.Trim() == "")
            {
                DataRow row_level_not_assigned = dt_mccc_level_not_assigned_coding_error.NewRow();
                row_level_not_assigned["ERROR"] = Courses_str + " " + CourseName_str + " - must select a course level for this course ";
                dt_mccc_level_not_assigned_coding_error.Rows.Add(row_level_not_assigned);
                int_level_not_assigned_coding_error += 1;
            }


            // does state course code fit what we have listed for MCCC
            if (!StateCourseCodeIsValid(ScedCode_str, dt_course_codes))
            {
                // StateCourseCodeIsValid accepts every code for school years before 2017, so this
                // block runs only for later years. The extra hint text is added only for 2017.
                string web_only_str = "";
                if (BuildingYearAsOfFall == 2017)
                {
                    web_only_str = " - state course code is not valid for this year - use MCCC Course Codes... Quick Link at right for more information ";
                }
                DataRow row_invalid_course_code_error = dt_invalid_state_course_codes.NewRow();
                string error_str = Courses_str + " " + CourseName_str + " - " + ScedCode_str + web_only_str;
                error_str = GalmeNia.Common_thread_safe.StripForeignChars(error_str);
                // Deduplicated the same way as the section messages, although each course already
                // appears only once in this loop.
                if (dt_invalid_state_course_codes.Select("ERROR='" + error_str.Replace("'", "''") + "'").Length == 0)
                {
                    row_invalid_course_code_error["ERROR"] = error_str;
                    dt_invalid_state_course_codes.Rows.Add(row_invalid_course_code_error);
                    int_invalid_state_course_code += 1;
                }
            }

            // ************* missing comment check ******************
            if (NeedsCourseComment(ScedCode_str) && Comment_str == "")
            {
                // Uses the comment kept in the per-course row, which is blank for any code that
                // needs none, so only courses whose code needs a comment can be flagged here.
                DataRow row_comment_not_assigned = dt_mccc_comment_not_assigned_coding_error.NewRow();
                row_comment_not_assigned["ERROR"] = Courses_str + " " + CourseName_str + " - course code requires a course comment/description ";
                dt_mccc_comment_not_assigned_coding_error.Rows.Add(row_comment_not_assigned);
                int_comment_coding_error += 1;
            }

            // ************* state course code and course level ******************
            if (IsEarlyEducationCourse(ScedCode_str, CourseLevel_str))
            {
                // IsEarlyEducationCourse returns true only for numeric codes, so this conversion
                // cannot fail. A course qualifies through a code of 81000 or more or through level
                // code 'P', and the two checks catch a mismatch between them. '81005' with level
                // 'B' is a level error, '01999' with level 'P' is a code error, and '81005' with
                // 'P' passes both.
                int sced_int = Convert.ToInt32(ScedCode_str);
                if (sced_int >= 81000 && CourseLevel_str != "P")
                {
                    DataRow row_ee_course_level_coding_error = dt_mccc_ee_course_level_coding_error.NewRow();
                    row_ee_course_level_coding_error["ERROR"] = Courses_str + " " + CourseName_str + " - invalid Course Level for State Course Code >= 81000 (must be Course Level P for Early Ed course) ";
                    dt_mccc_ee_course_level_coding_error.Rows.Add(row_ee_course_level_coding_error);
                    int_EE_course_level_coding_error += 1;
                }
                if (sced_int < 81000 && CourseLevel_str == "P")
                {
                    DataRow row_ee_state_course_code_coding_error = dt_mccc_ee_state_course_code_coding_error.NewRow();
                    row_ee_state_course_code_coding_error["ERROR"] = Courses_str + " " + CourseName_str + " - invalid State Course Code for Course Level P (must have State Course Code >= 81000 for Early Ed course) ";
                    dt_mccc_ee_state_course_code_coding_error.Rows.Add(row_ee_state_course_code_coding_error);
                    int_EE_state_course_code_coding_error += 1;
                }
            }
            // ************* done ******************
        }// end for

        // The first summary line names the school year range, the year followed by a dash and the
        // next year.
        int nextSchoolYear = BuildingYearAsOfFall + 1;

        DataRow school_year_info_Row = dt_error_summary.NewRow();
        school_year_info_Row["ERROR"] = "Summary for School Year " + BuildingYearAsOfFall.ToString() + "-" + nextSchoolYear.ToString();
        dt_error_summary.Rows.Add(school_year_info_Row);
        
        DataRow schema_info_Row = dt_error_summary.NewRow();
        schema_info_Row["ERROR"] = "Schema: V" + MCCC_schema;
        dt_error_summary.Rows.Add(schema_info_Row);

        DataRow total_courses_Row = dt_error_summary.NewRow();
        // Counts rows of the grouped course query, so each course counts once no matter how many
        // students or sections it has.
        total_courses_Row["ERROR"] = "Courses with State Course Codes (and students enrolled): " + dt_course_list.Rows.Count;
        dt_error_summary.Rows.Add(total_courses_Row);

        // Category lines are added only for nonzero counts, in this fixed order, after the year,
        // schema and course-count lines.
        if (int_college_coding_error > 0)
        {
            DataRow row_College = dt_error_summary.NewRow();
            row_College["ERROR"] = "Courses with College Coding Errors: " + int_college_coding_error;
            dt_error_summary.Rows.Add(row_College);
        }

        if (int_invalid_state_course_code > 0)
        {
            DataRow row_Course = dt_error_summary.NewRow();
            row_Course["ERROR"] = "Courses with Invalid State Course Codes: " + int_invalid_state_course_code;
            dt_error_summary.Rows.Add(row_Course);
        }

        if (int_teacher_not_assigned_coding_error > 0)
        {
            DataRow row_Teacher = dt_error_summary.NewRow();
            row_Teacher["ERROR"] = "Courses with Sections with No Teacher Assigned: " + int_teacher_not_assigned_coding_error;
            dt_error_summary.Rows.Add(row_Teacher);
        }

        if (int_site_not_assigned_coding_error > 0)
        {
            DataRow row_Site = dt_error_summary.NewRow();
            row_Site["ERROR"] = "Courses with Sections with Room/Site Not Assigned: " + int_site_not_assigned_coding_error;
            dt_error_summary.Rows.Add(row_Site);
        }

        if (int_comment_coding_error > 0)
        {
            DataRow row_Comment = dt_error_summary.NewRow();
            row_Comment["ERROR"] = "Course that require Comment (description) but no comment assigned: " + int_comment_coding_error;
            dt_error_summary.Rows.Add(row_Comment);
        }

        if (int_level_not_assigned_coding_error > 0)
        {
            DataRow row_Comment = dt_error_summary.NewRow();
            row_Comment["ERROR"] = "Courses with No Course Level Assigned: " + int_level_not_assigned_coding_error;
            dt_error_summary.Rows.Add(row_Comment);
        }

        if (int_EE_course_level_coding_error > 0)
        {
            DataRow row_ee_course_level_coding_error = dt_error_summary.NewRow();
            row_ee_course_level_coding_error["ERROR"] = "Early Education Courses with Course Level Errors: " + int_EE_course_level_coding_error;
            dt_error_summary.Rows.Add(row_ee_course_level_coding_error);
        }

        if (int_EE_state_course_code_coding_error > 0)
        {
            DataRow row_ee_state_course_code_coding_error = dt_error_summary.NewRow();
            row_ee_state_course_code_coding_error["ERROR"] = "Early Education Courses with State Course Code Errors: " + int_EE_state_course_code_coding_error;
            dt_error_summary.Rows.Add(row_ee_state_course_code_coding_error);
        }

        // enable printing
        btn_print_errors.Enabled = true;
        btn_print_errors.Enabled = true;

        // The summary is rebound on every run and always has at least its three informational
        // lines.
        rpt_summary.DataSource = dt_error_summary;
        rpt_summary.DataBind();

        // Each category's label and repeater visibility follows its counter, and its repeater is
        // rebound only when there are messages to show.
        this.lbl_college_coding_errors.Visible = (int_college_coding_error > 0);
        this.rpt_college_coding_errors.Visible = (int_college_coding_error > 0);
        if (int_college_coding_error > 0)
        {
            rpt_college_coding_errors.DataSource = dt_mccc_college_coding_error;
            rpt_college_coding_errors.DataBind();
        }

        this.lbl_ee_course_level_errors.Visible = (int_EE_course_level_coding_error > 0);
        this.rpt_ee_course_level_errors.Visible = (int_EE_course_level_coding_error > 0);
        if (int_EE_course_level_coding_error > 0)
        {
            rpt_ee_course_level_errors.DataSource = dt_mccc_ee_course_level_coding_error;
            rpt_ee_course_level_errors.DataBind();
        }

        this.lbl_ee_state_course_code_errors.Visible = (int_EE_state_course_code_coding_error > 0);
        this.rpt_ee_state_course_code_errors.Visible = (int_EE_state_course_code_coding_error > 0);
        if (int_EE_state_course_code_coding_error > 0)
        {
            rpt_ee_state_course_code_errors.DataSource = dt_mccc_ee_state_course_code_coding_error;
            rpt_ee_state_course_code_errors.DataBind();
        }

        // The early-education curriculum, assessment, location and program labels and repeaters
        // follow their counters the same way, but no data source is bound to them in this method.
        this.lbl_ee_curriculum_errors.Visible = (int_EE_curriculum_coding_error > 0);
        this.rpt_ee_curriculum_errors.Visible = (int_EE_curriculum_coding_error > 0);
        this.lbl_ee_curriculum_implementation_errors.Visible = (int_EE_curriculum_implementation_coding_error > 0);
        this.rpt_ee_curriculum_implementation_errors.Visible = (int_EE_curriculum_implementation_coding_error > 0);

        this.lbl_ee_assessment_errors.Visible = (int_EE_assessment_coding_error > 0);
        this.rpt_ee_assessment_errors.Visible = (int_EE_assessment_coding_error > 0);
        this.lbl_ee_assessment_implementation_errors.Visible = (int_EE_assessment_implementation_coding_error > 0);
        this.rpt_ee_assessment_implementation_errors.Visible = (int_EE_assessment_implementation_coding_error > 0);

        this.lbl_ee_location_code_errors.Visible = (int_EE_location_code_coding_error > 0);
        this.rpt_ee_location_code_errors.Visible = (int_EE_location_code_coding_error > 0);
 
        this.lbl_ee_program_type_errors.Visible = (int_EE_program_type_code_coding_error > 0);
        this.rpt_ee_program_type_errors.Visible = (int_EE_program_type_code_coding_error > 0);

        this.lbl_invalid_state_course_code_errors.Visible = (int_invalid_state_course_code > 0);
        this.rpt_invalid_state_course_code_errors.Visible = (int_invalid_state_course_code > 0);
        if (int_invalid_state_course_code > 0)
        {
            rpt_invalid_state_course_code_errors.DataSource = dt_invalid_state_course_codes;
            rpt_invalid_state_course_code_errors.DataBind();
        }

        this.lbl_teacher_not_assigned_errors.Visible = (int_teacher_not_assigned_coding_error > 0);
        this.rpt_teacher_not_assigned_errors.Visible = (int_teacher_not_assigned_coding_error > 0);
        if (int_teacher_not_assigned_coding_error > 0)
        {
            rpt_teacher_not_assigned_errors.DataSource = dt_mccc_teacher_not_assigned_coding_error;
            rpt_teacher_not_assigned_errors.DataBind();
        }

        this.lbl_site_not_assigned_errors.Visible = (int_site_not_assigned_coding_error > 0);
        this.rpt_site_not_assigned_errors.Visible = (int_site_not_assigned_coding_error > 0);
        if (int_site_not_assigned_coding_error > 0)
        {
            rpt_site_not_assigned_errors.DataSource = dt_mccc_site_not_assigned_coding_error;
            rpt_site_not_assigned_errors.DataBind();
        }

        this.lbl_comment_not_assigned_errors.Visible = (int_comment_coding_error > 0);
        this.rpt_comment_not_assigned_errors.Visible = (int_comment_coding_error > 0);
        if (int_comment_coding_error > 0)
        {
            rpt_comment_not_assigned_errors.DataSource = dt_mccc_comment_not_assigned_coding_error;
            rpt_comment_not_assigned_errors.DataBind();
        }

        this.lbl_level_not_assigned_errors.Visible = (int_level_not_assigned_coding_error > 0);
        this.rpt_level_not_assigned_errors.Visible = (int_level_not_assigned_coding_error > 0);
        if (int_level_not_assigned_coding_error > 0)
        {
            rpt_level_not_assigned_errors.DataSource = dt_mccc_level_not_assigned_coding_error;
            rpt_level_not_assigned_errors.DataBind();
        }
        // Refreshes the update panel, so a partial postback from the check button delivers the
        // rebound controls to the browser.
        this.update_panel_summary.Update();
    }

    // MCCC does not allow all of the UCS characters...
    // this takes a DB string and strips out any 'non-MCCC' characters
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        // Trimming happens before filtering, so a character replaced by a space at either end
        // stays as a space: 'Café' becomes 'Caf ' with a trailing space.
        TempStr_str = TempStr_str.Trim();
        char[] letters = TempStr_str.ToCharArray();
        // Allowed characters are ASCII letters, digits, the space and the listed punctuation.
        // Tabs, line breaks and every non-ASCII character are replaced by a space.
        string valid_letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";

        for (int i = 0; i < letters.Length; i++)
        {
            if (!valid_letters.Contains(letters[i].ToString()))
            {
                letters[i] = ' ';
            }
        }

        string XML_safe_str = "";
        // After the replacement pass every character is ASCII, so GetBytes yields exactly one byte
        // per character and ascii_values[i] lines up with letters[i].
        byte[] ascii_values = Encoding.ASCII.GetBytes(letters);

        for (int i = 0; i < letters.Length; i++)
        {
            // Escapes the five characters XML reserves, matched by code: 34 double quote, 38
            // ampersand, 39 apostrophe, 60 less-than, 62 greater-than. For example, 'A&B <1>'
            // becomes 'A&amp;B &lt;1&gt;'. Every other character is copied unchanged.
            if (ascii_values[i] == 34)
            {
                XML_safe_str += "&quot;";
            }
            else if (ascii_values[i] == 38)
            {
                XML_safe_str += "&amp;";
            }
            else if (ascii_values[i] == 39)
            {
                XML_safe_str += "&apos;";
            }
            else if (ascii_values[i] == 60)
            {
                XML_safe_str += "&lt;";
            }
            else if (ascii_values[i] == 62)
            {
                XML_safe_str += "&gt;";
            }
            else
            {
                XML_safe_str += letters[i].ToString();
            }
        }
        return XML_safe_str;
    }

    /// <summary>
    /// Handler for the export control. It discards the table Create_MCCC_Course_table returns,
    /// because that method hands the file off through session state itself.
    /// </summary>
    protected void Export_XML(object sender, EventArgs e)
    {
        Create_MCCC_Course_table();
    }

    // ********************** CROSSTAB COURSE TABLE ************************
    protected DataTable Create_MCCC_Course_table()
    {
        // Builds the submission one text chunk per row of export_dt. First comes a root tag
        // carrying the schema attributes, then a header with organization, year, an optional site
        // list and the vendor. One CourseRecord follows for each enrolled course, and the closing
        // tags come last. Course data comes from the same enrolled-course query as Check_Errors.
        // The export itself checks nothing, so invalid codes or missing fields are written as they
        // are.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sgTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string StandardTable = "static_StandardAddressedCodes_MN";
        string CourseLevelTable = "static_CourseLevelCodes_MN";

        Lic_Specs_thread_safe.SchoolSpecsData local_bldgSpecs = Lic_Specs.CurrentBuildingSpecs();
        // The district number is zero-padded to four digits and the district type to two. Both
        // appear in the header, and the district number also starts the file name.
        string DistrictNum = local_bldgSpecs.lic_DistNum.PadLeft(4, '0');
        string DistrictType = local_bldgSpecs.lic_DistType.PadLeft(2, '0');
        // BuildingYear and classTable_str pad the license year and the year after it to two
        // digits. A value of 15 puts '1516' in the file name and makes the header Year '20' plus
        // '16'. A value with more than two digits is not padded or trimmed, so the Year text would
        // grow longer.
        string BuildingYear = (local_bldgSpecs.lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string classTable_str = local_bldgSpecs.lic_yearAsOfFall.ToString().PadLeft(2, '0') +
            (local_bldgSpecs.lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');

        // The client number is padded to three digits for the file name, and the unpadded
        // BuildingNum is used in the SQL filters.
        string ClientNumber_str = local_bldgSpecs.lic_Number.PadLeft(3, '0');
        string BuildingNum = local_bldgSpecs.lic_Number;
        // The session year picks the course identifier and filters the early-education tables,
        // while the file name and header year come from the license year, so the two sources can
        // differ.
        int SchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        string startdate_str = DateTime.Now.Date.Year.ToString() + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        // The name joins a fixed prefix, the district and client numbers, the two-year tag and
        // today's yyyyMMdd date. '.xml' is appended when the name is stored in the session.
        string filename_str = "MCCC_COURSE_" + DistrictNum + ClientNumber_str + "_" + classTable_str + "_" + startdate_str;
 
        // Uses the same date-based schema choice as Check_Errors. Here it also picks the .xsd
        // named in the root tag and decides whether the header lists sites.
        string MCCC_schema = "2";
        if (Convert.ToInt32(startdate_str) > 20160229)
        {
            MCCC_schema = "4";
        }
        else if (Convert.ToInt32(startdate_str) > 20150417)
        {
            MCCC_schema = "3";
        }

        // The whole root start tag, element name plus attributes, is held in one string and passed
        // to CreateStartStr, which only adds the angle brackets and the carriage return.
        string schemaLocation = @"SERVSCourseSubmission xsi:noNamespaceSchemaLocation=""DistrictCourseCatalogue_schema.xsd"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""";
        if (MCCC_schema == "4")
        {
            schemaLocation = @"SERVSCourseSubmission xsi:noNamespaceSchemaLocation=""DistrictCourseCatalogue_schema4.xsd"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""";
        }
        else if (MCCC_schema == "3")
        {
            schemaLocation = @"SERVSCourseSubmission xsi:noNamespaceSchemaLocation=""DistrictCourseCatalogue_schema3.xsd"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""";
        }


        DataTable export_dt = new DataTable();
        DataColumn MCCC = new DataColumn();
        MCCC.DataType = System.Type.GetType("System.String");
        MCCC.ColumnName = "Record";
        export_dt.Columns.Add(MCCC);

        // Unlike the check table, this one also keeps the internal CourseNum, because the
        // early-education lookups match on it while LocalCourseCode may hold UserCourseID.
        DataTable dt_mccc = new DataTable();

        DataColumn cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "LocalCourseCode";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseNum";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "LocalTitle";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SiteNumber";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "StateCourseCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseLevel";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseLevelCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CourseComment";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SequenceNumber";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "SequenceLimit";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "StandardAddressed";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "GradRequirementIndicator";
        dt_mccc.Columns.Add(cols_dt_mccc);
        cols_dt_mccc.DefaultValue = "04";

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EndOfCourseIndicator";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCourseCode";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "CollegeCourseCredits";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "RubricLevels";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationLocation";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationAbeIndicator";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationFederalProgram";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        cols_dt_mccc = new DataColumn();
        cols_dt_mccc.DataType = System.Type.GetType("System.String");
        cols_dt_mccc.ColumnName = "EarlyEducationStateProgram";
        cols_dt_mccc.DefaultValue = "";
        dt_mccc.Columns.Add(cols_dt_mccc);

        // Uses the same filters and grouping as the course query in Check_Errors, so the export
        // covers exactly the courses counted in the summary.
        DataTable dt_course_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            // get list of courses and state course code
            "SELECT sg.Courses, sg.Sections" +
            ", c.ScedCode, c.CourseNum , c.UserCourseID , c.CourseName, c.CollegeCode , c.CollegeCourseCode , c.CollegeCreditEarned , c.CourseLevel , c.CourseComment , c.StandardAddressed , c.SequenceNumber " +
            ", (CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit " +
            ", c.IsGradRequirement " +
            ", c.IsEndOfCourse " +
            ", c.RubricLevels" +
            ", c.EarlyEducationLocation " +
            ", c.IsEarlyEducationAbeIndicator " +
            ", c.IsEarlyEducationFederalProgram " +
            ", c.IsEarlyEducationStateProgram " +
            ", cs.Period, cs.TermCode, c.BlockLength, 0 AS Remove" +
            ", cl.CourseLevelShortDescription AS CourseLevelCode" +
            ", sa.StandardAddressedShortDescription" +
            " FROM " + sgTable + " sg " +
            " INNER JOIN " + studentTable + " s " +
            " ON sg.StuRefNum=s.StuRefNum" +
            " INNER JOIN " + coursesectionsTable + " cs " +
            " ON sg.Courses=cs.CourseNum " +
                " AND sg.Sections=cs.SectionID" +
            " INNER JOIN " + coursesTable + " c " +
            " ON sg.Courses=c.CourseNum  " +
            " INNER JOIN " + CourseLevelTable + " cl " +
            " ON cl.CodeNumber = c.CourseLevel " +
            " INNER JOIN " + StandardTable + " sa " +
            " ON sa.CodeNumber = c.StandardAddressed " +
            " WHERE s.DbBuildingNumber=" + BuildingNum +
            " AND cs.TermCode IS NOT NULL " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
            " AND cs.Period IS NOT NULL AND cs.Period<>255 " +
            " AND c.ScedCode != '' AND c.ScedCode != ' ' AND c.ScedCode IS NOT NULL " +
            " GROUP BY c.CourseNum " +
            "ORDER BY c.CourseName, c.CourseNum");

        string roomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        DataTable dt_course_rooms = new DataTable();

        // Grouped by course and site, so each course yields one row per distinct site among its
        // enrolled sections, and two or more rows mean the course spans several sites. Sections
        // whose room has no rooms-table entry contribute a null site.
        dt_course_rooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            " c.CourseNum, " +
            " c.UserCourseID, " +
            " c.CourseName, " +
            " rm.Site, " +
            " cs.SectionID" +
            " FROM " + sgTable + " sg " +
            " JOIN " + studentTable + " s " +
            " ON sg.StuRefNum=s.StuRefNum" +
            " JOIN " + coursesectionsTable + " cs " +
            " ON sg.Courses=cs.CourseNum " +
                " AND sg.Sections=cs.SectionID" +
            " JOIN " + coursesTable + " c " +
            " ON cs.CourseNum=c.CourseNum " +
            " LEFT JOIN " + roomsTable + " rm " +
            " ON cs.Room = rm.RoomNumber " +
            " WHERE s.DbBuildingNumber=" + BuildingNum +
            " AND cs.TermCode IS NOT NULL " +
            " AND cs.TermCode<>0 " +     
            " AND cs.Period IS NOT NULL AND cs.Period<>255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
            " AND c.ScedCode != '' AND c.ScedCode != ' ' AND c.ScedCode IS NOT NULL " +
            " GROUP BY c.CourseNum,rm.Site " +
            " ORDER BY c.CourseNum;");


        // ************* NEW FOR 2013 EARLY EDUCATION *****************

        string CourseEarlyEducationCurriculum_TBL = "CourseEarlyEducationCurriculum_MN";
        // Each early-education table is read whole for this building and session year, then
        // filtered per course in memory by CourseNum when records are written.
        string CourseEarlyEducationAssessment_TBL = "CourseEarlyEducationAssessment_MN";
        string CourseEarlyEducationPrograms_TBL = "CourseEarlyEducationPrograms_MN";
        string CourseEarlyEducationStandards_TBL = "CourseEarlyEducationStandards_MN";

        // get EE codes from DB
        DataTable dt_course_ee_curriculum = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * " +
            " FROM " + CourseEarlyEducationCurriculum_TBL +
            " WHERE YearAsOfFall = " + SchoolYear.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");


        DataTable dt_course_ee_assessment = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * " +
            " FROM " + CourseEarlyEducationAssessment_TBL +
            " WHERE YearAsOfFall = " + SchoolYear.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");

        DataTable dt_course_ee_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * " +
            " FROM " + CourseEarlyEducationPrograms_TBL +
            " WHERE YearAsOfFall = " + SchoolYear.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");

        DataTable dt_course_ee_sysinfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * " +
            " FROM " + CourseEarlyEducationStandards_TBL +
            " WHERE YearAsOfFall = " + SchoolYear.ToString() +
            " AND BuildingNumber = " + BuildingNum + ";");
        // ************* END EARLY EDUCATION *****************

        // ************* ADD TO SERVS SUBMISSION (XML) *****************

        // build the header information
        DataTable dt_header_sites = new DataTable();
        // Collects the distinct site numbers used by enrolled sections, for the header's site list
        // in schema 4.
        DataColumn dt_header_sites_col = new DataColumn();
        dt_header_sites_col = new DataColumn();
        dt_header_sites_col.DataType = System.Type.GetType("System.String");
        dt_header_sites_col.ColumnName = "Site";
        dt_header_sites.Columns.Add(dt_header_sites_col);

        string site_str = "";

        for (int i = 0; i < dt_course_rooms.Rows.Count; i++)
        {
            site_str = dt_course_rooms.Rows[i]["Site"].ToString().PadLeft(3, '0');
            // Sites are padded to three digits before the test, so a null site becomes '000' and
            // is left out along with a real '000'. The Select keeps each site only once.
            if ((site_str != "000") && (dt_header_sites.Select("Site = '" + site_str + "'").Length == 0))
            {
                DataRow row_site = dt_header_sites.NewRow();
                row_site["Site"] = site_str;
                dt_header_sites.Rows.Add(row_site);
            }
        }

        // Each row of export_dt is one chunk of the output text, and the order rows are added is
        // the order of the file. Header, course records and closing tags must therefore be
        // appended in that sequence.
        DataRow row_export = export_dt.NewRow();
        row_export["Record"] = CreateStartStr(schemaLocation);
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();

        // SchemaVersion carries the same digit that chose the .xsd in the root tag.
        row_export["Record"] = CreateValStr("SchemaVersion", MCCC_schema);
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateStartStr("Header");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();

        row_export["Record"] = CreateStartStr("OrganizationID");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateValStr("UnitNumber", DistrictNum);
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateValStr("UnitType", DistrictType);
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateEndStr("OrganizationID");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();

        row_export["Record"] = CreateValStr("Year", "20" + BuildingYear);
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        // Only schema 4 headers carry the Sites block. An empty site list still writes the opening
        // and closing Sites tags with nothing between them.
        if (MCCC_schema == "4")
        {
            row_export["Record"] = CreateStartStr("Sites");
            export_dt.Rows.Add(row_export);
            foreach (DataRow header_site in dt_header_sites.Rows)
            {
                row_export = export_dt.NewRow();
                row_export["Record"] = CreateValStr("SiteNumber", header_site["Site"].ToString());
                export_dt.Rows.Add(row_export);
            }
            row_export = export_dt.NewRow();
            row_export["Record"] = CreateEndStr("Sites");
            export_dt.Rows.Add(row_export);
        }

        // A fresh row is taken here because the row created before the schema test was either used
        // for the Sites block or never added, and a row that is never added is dropped.
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateValStr("VendorName", "ZENRETIX");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateEndStr("Header");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        // CourseRecords is opened here and closed after the course loop, and every CourseRecord
        // row falls between the two.
        row_export["Record"] = CreateStartStr("CourseRecords");
        export_dt.Rows.Add(row_export);

        // ************* DONE CREATING HEADER INFO ******************

        // populate the data table
        Int16 short_CourseLevel = 0;
        // These level variables are reused for every course and overwritten by the level lookup in
        // each iteration.
        Int16 num_levels = 0;
        string MCCC_CourseLevel_str = "";

        for (int i = 0; i < dt_course_list.Rows.Count; i++)
        {
            DataRow row_mccc = dt_mccc.NewRow();

            string course_num_str = dt_course_list.Rows[i]["CourseNum"].ToString();


            string Courses_str = "";

            if (SchoolYear < 2021)
            {
                Courses_str = dt_course_list.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                Courses_str = dt_course_list.Rows[i]["UserCourseID"].ToString();
            }


            string CourseName_str = dt_course_list.Rows[i]["CourseName"].ToString();
            CourseName_str = MassageStringForPermittedCharactersOnly(CourseName_str);

            string Room_str = "";
            // Unlike the check, this filter reads the grouped rooms query, so more than one row
            // means sections in different sites, and the site is written as '000'. A single row
            // gives that site padded to three digits, and a null site also becomes '000'.
            DataRow[] foundRows = dt_course_rooms.Select("CourseNum=" + course_num_str);
            if (foundRows.Length > 1)
            {
                Room_str = "000";
            }
            else
            {
                Room_str = foundRows[0]["Site"].ToString().PadLeft(3,'0');
            }

            string ScedCode = dt_course_list.Rows[i]["ScedCode"].ToString();
            ScedCode = MassageStringForPermittedCharactersOnly(ScedCode);
            string CourseLevel = dt_course_list.Rows[i]["CourseLevel"].ToString();
            string CourseLevelCode = dt_course_list.Rows[i]["CourseLevelCode"].ToString();
            string CourseComment = dt_course_list.Rows[i]["CourseComment"].ToString();
            // The comment is filtered and escaped here, before the length limit is applied when it
            // is written.
            CourseComment = MassageStringForPermittedCharactersOnly(CourseComment);            
            string SequenceNumber = dt_course_list.Rows[i]["SequenceNumber"].ToString();
            string SequenceLimit = dt_course_list.Rows[i]["SequenceLimit"].ToString();
            try
            {
                SequenceLimit = Convert.ToInt32(SequenceLimit).ToString();
                SequenceNumber = Convert.ToInt32(SequenceNumber).ToString();
            }
            catch
            {
            }

            string StandardAddressed = dt_course_list.Rows[i]["StandardAddressedShortDescription"].ToString();
            string IsGradRequirement = checkBool(dt_course_list.Rows[i]["IsGradRequirement"].ToString());
            string IsEndOfCourse = checkBool(dt_course_list.Rows[i]["IsEndOfCourse"].ToString());

            string CollegeCode = dt_course_list.Rows[i]["CollegeCode"].ToString().PadLeft(6, '0');
            string CollegeCourseCode = dt_course_list.Rows[i]["CollegeCourseCode"].ToString();
            CollegeCourseCode = MassageStringForPermittedCharactersOnly(CollegeCourseCode).PadLeft(20, '0');
            string CollegeCourseCredits = dt_course_list.Rows[i]["CollegeCreditEarned"].ToString();
            // early education data
            string RubricLevels = dt_course_list.Rows[i]["RubricLevels"].ToString();
            string EarlyEducationLocation = dt_course_list.Rows[i]["EarlyEducationLocation"].ToString();
            string IsEarlyEducationAbeIndicator = checkBool(dt_course_list.Rows[i]["IsEarlyEducationAbeIndicator"].ToString());
            string IsEarlyEducationFederalProgram = checkBool(dt_course_list.Rows[i]["IsEarlyEducationFederalProgram"].ToString());
            string IsEarlyEducationStateProgram = checkBool(dt_course_list.Rows[i]["IsEarlyEducationStateProgram"].ToString());

            row_mccc["LocalCourseCode"] = Courses_str;
            // CourseNum is stored as well, because the output loop needs the internal number for
            // the early-education lookups once LocalCourseCode may hold the user-facing ID.
            row_mccc["CourseNum"] = course_num_str;
            row_mccc["LocalTitle"] = CourseName_str;
            row_mccc["SiteNumber"] = Room_str;
            row_mccc["StateCourseCode"] = ScedCode;
            row_mccc["CourseLevel"] = CourseLevel;
            // early education data
            row_mccc["RubricLevels"] = RubricLevels;
            row_mccc["EarlyEducationLocation"] = EarlyEducationLocation;
            row_mccc["EarlyEducationAbeIndicator"] = IsEarlyEducationAbeIndicator;
            row_mccc["EarlyEducationFederalProgram"] = IsEarlyEducationFederalProgram;
            row_mccc["EarlyEducationStateProgram"] = IsEarlyEducationStateProgram;

            // only courses whose state course code requires a comment keep it
            row_mccc["CourseComment"] = "";
            if (NeedsCourseComment(ScedCode))
            {
                row_mccc["CourseComment"] = CourseComment;

            }

            row_mccc["SequenceNumber"] = SequenceNumber;
            row_mccc["SequenceLimit"] = SequenceLimit;
            row_mccc["StandardAddressed"] = StandardAddressed;
            row_mccc["GradRequirementIndicator"] = IsGradRequirement;
            row_mccc["EndOfCourseIndicator"] = IsEndOfCourse;
            row_mccc["CollegeCode"] = CollegeCode;
            row_mccc["CollegeCourseCode"] = CollegeCourseCode;
            row_mccc["CollegeCourseCredits"] = CollegeCourseCredits;
            row_mccc["CourseLevelCode"] = CourseLevelCode;

            dt_mccc.Rows.Add(row_mccc);

        }// for loop


        // populate the data table
        for (int i = 0; i < dt_mccc.Rows.Count; i++)
        {
            // Writes one CourseRecord per course row. The whole record is built in a StringBuilder
            // and stored as a single export row, so its tags are separated only by the carriage
            // returns the tag helpers append.
            DataRow row_mccc = export_dt.NewRow();

            string ScedCode_str = dt_mccc.Rows[i]["StateCourseCode"].ToString();
            string CourseLevelCode_str = dt_mccc.Rows[i]["CourseLevelCode"].ToString();
            string Courses_str = dt_mccc.Rows[i]["LocalCourseCode"].ToString();
            // The local course code sent is a client-specific prefix, returned for this client
            // number, followed by the code left-padded to three characters. '7' becomes the prefix
            // plus '007', and longer codes are kept whole.
            Courses_str = ObvaDor.Ralsavio.GetMCCCLocalCourseCodePrefix(Lic_Specs.GetClientNumAsLong()) + Courses_str.PadLeft(3, '0');
            string course_num_str = dt_mccc.Rows[i]["CourseNum"].ToString();
            string CourseName_str = dt_mccc.Rows[i]["LocalTitle"].ToString();

            StringBuilder rec_str = new StringBuilder();

            rec_str.Append(CreateStartStr("CourseRecord"));
            rec_str.Append(CreateValStr("LocalCourseCode", Courses_str));
            rec_str.Append(CreateValStr("LocalTitle", CourseName_str));
            rec_str.Append(CreateValStr("SiteNumber", dt_mccc.Rows[i]["SiteNumber"].ToString()));
            rec_str.Append(CreateValStr("StateCourseCode", dt_mccc.Rows[i]["StateCourseCode"].ToString()));

            // The lookup gives the level count and letters, and each of the first num_levels
            // letters becomes its own CourseLevel element. Letters 'AB' with a count of 2 write A
            // and then B. The count must not exceed the number of letters, or Substring throws. A
            // level of 0, or one with no lookup row, writes no CourseLevels block.
            short_CourseLevel = Convert.ToInt16(dt_mccc.Rows[i]["CourseLevel"]);
            num_levels = Convert.ToInt16(GetNumOfCourseLevelsFromCode(short_CourseLevel, out MCCC_CourseLevel_str));

            if (num_levels > 0)
            {
                rec_str.Append(CreateStartStr("CourseLevels"));
                for (int j = 0; j < num_levels; j++)
                {
                    rec_str.Append(CreateValStr("CourseLevel", MCCC_CourseLevel_str.Substring(j, 1)));
                }
                rec_str.Append(CreateEndStr("CourseLevels"));
            }

            // Elements appear in the file in exactly this append order, and CreateValStr leaves
            // out any of them whose value is empty.
            rec_str.Append(CreateValStr("SequenceNumber", dt_mccc.Rows[i]["SequenceNumber"].ToString()));
            rec_str.Append(CreateValStr("SequenceLimit", dt_mccc.Rows[i]["SequenceLimit"].ToString()));
            rec_str.Append(CreateValStr("StandardAddressed", dt_mccc.Rows[i]["StandardAddressed"].ToString()));
            rec_str.Append(CreateValStr("GradRequirementIndicator", dt_mccc.Rows[i]["GradRequirementIndicator"].ToString()));
            rec_str.Append(CreateValStr("EndOfCourseIndicator", dt_mccc.Rows[i]["EndOfCourseIndicator"].ToString()));


            // ************** college data  *************
            if (NeedToSendCollegeData(MCCC_CourseLevel_str))
            {
                // A Colleges block is written only when a level letter is A or D, and it names the
                // first such letter. The college code, course code and credits are each left out
                // when they hold the all-zero text produced by padding.
                rec_str.Append(CreateStartStr("Colleges"));
                rec_str.Append(CreateStartStr("College"));
                rec_str.Append(CreateValStr("CollegeCourseLevel", GetACollegeCourseLevel(MCCC_CourseLevel_str)));

                if (!dt_mccc.Rows[i]["CollegeCode"].ToString().Equals("000000"))
                {
                    rec_str.Append(CreateValStr("CollegeCode", dt_mccc.Rows[i]["CollegeCode"].ToString()));
                }
                if (!dt_mccc.Rows[i]["CollegeCourseCode"].ToString().Equals("00000000000000000000"))
                {
                    rec_str.Append(CreateValStr("CollegeCourseCode", dt_mccc.Rows[i]["CollegeCourseCode"].ToString()));
                }
                if (!dt_mccc.Rows[i]["CollegeCourseCredits"].ToString().Equals("0"))
                {
                    // Credits are written with three decimal places, so 3 becomes '3.000'. Only
                    // the exact text '0' is skipped.
                    rec_str.Append(CreateValStr("CollegeCourseCredits", String.Format("{0:f3}", Convert.ToDouble(dt_mccc.Rows[i]["CollegeCourseCredits"]))));
                }
                rec_str.Append(CreateEndStr("College"));
                rec_str.Append(CreateEndStr("Colleges"));
            }
                
            // ************* found an early education course  *********
            if (IsEarlyEducationCourse(ScedCode_str, CourseLevelCode_str))
            {
                // ****** Curriculum ********
                string select_filter_str = "CourseNum=" + course_num_str;

                // Early-education records always carry curriculum, assessment, program and
                // standard blocks. Where a course has no rows in one of those tables, a single
                // NONE entry is written, with implementation code X for curriculum and assessment.
                rec_str.Append(CreateStartStr("Curriculums"));

                // Select matches on the internal CourseNum among rows of the whole-table read
                // above, and every matching row becomes one Curriculum element in table order.
                DataRow[] dt_tmpRows = dt_course_ee_curriculum.Select(select_filter_str);

                if (dt_tmpRows.Length != 0)
                {
                    for (int j = 0; j < dt_tmpRows.Length; j++)
                    {
                        rec_str.Append(CreateStartStr("Curriculum"));
                        string curric_str = dt_tmpRows[j]["CurriculumCode"].ToString();
                        string curric_imp_str = dt_tmpRows[j]["ImplementationCode"].ToString();
                        rec_str.Append(CreateValStr("CurriculumCode", curric_str));
                        rec_str.Append(CreateValStr("ImplementationCode", curric_imp_str));
                        rec_str.Append(CreateEndStr("Curriculum"));
                    }
                }
                else // put none in 
                {
                    rec_str.Append(CreateStartStr("Curriculum"));
                    rec_str.Append(CreateValStr("CurriculumCode", "NONE"));
                    rec_str.Append(CreateValStr("ImplementationCode", "X"));
                    rec_str.Append(CreateEndStr("Curriculum"));
                }
                rec_str.Append(CreateEndStr("Curriculums"));
                // ****** Assessment ********
                rec_str.Append(CreateStartStr("AssessmentTools"));

                DataRow[] dt_tmpRowsAssess = dt_course_ee_assessment.Select(select_filter_str);

                if (dt_tmpRowsAssess.Length != 0)
                {
                    for (int j = 0; j < dt_tmpRowsAssess.Length; j++)
                    {
                        rec_str.Append(CreateStartStr("AssessmentTool"));
                        string assess_str = dt_tmpRowsAssess[j]["AssessmentCode"].ToString();
                        string assess_imp_str = dt_tmpRowsAssess[j]["ImplementationCode"].ToString();
                        rec_str.Append(CreateValStr("AssessmentToolCode", assess_str));
                        rec_str.Append(CreateValStr("ImplementationCode", assess_imp_str));
                        rec_str.Append(CreateEndStr("AssessmentTool"));
                    }
                } else
                {
                    rec_str.Append(CreateStartStr("AssessmentTool"));
                    rec_str.Append(CreateValStr("AssessmentToolCode", "NONE"));
                    rec_str.Append(CreateValStr("ImplementationCode", "X"));
                    rec_str.Append(CreateEndStr("AssessmentTool"));
                }
                rec_str.Append(CreateEndStr("AssessmentTools"));

                // These four values are written only when non-empty, because CreateValStr drops
                // empty values. The three indicators always hold true or false from checkBool, so
                // those three always appear.
                rec_str.Append(CreateValStr("EELocationCode", dt_mccc.Rows[i]["EarlyEducationLocation"].ToString()));
                rec_str.Append(CreateValStr("StateProgramIndicator", dt_mccc.Rows[i]["EarlyEducationStateProgram"].ToString()));
                rec_str.Append(CreateValStr("FederalProgramIndicator", dt_mccc.Rows[i]["EarlyEducationFederalProgram"].ToString()));
                rec_str.Append(CreateValStr("ABEIndicator", dt_mccc.Rows[i]["EarlyEducationAbeIndicator"].ToString()));

                // ****** Programs ********
                rec_str.Append(CreateStartStr("EEPrograms"));

                // Each program row becomes one EEProgramCode element directly inside EEPrograms,
                // with no wrapper per program.
                DataRow[] dt_tmpRowsPrograms = dt_course_ee_programs.Select(select_filter_str);
                
               
                // do we have custom programs to write?
                if (dt_tmpRowsPrograms.Length != 0)
                {
                    for (int j = 0; j < dt_tmpRowsPrograms.Length; j++)
                    {
                        string program_str = dt_tmpRowsPrograms[j]["ProgramCode"].ToString();
                        rec_str.Append(CreateValStr("EEProgramCode", program_str));
                    }
                } else
                {
                    rec_str.Append(CreateValStr("EEProgramCode", "NONE"));
 

                }

                rec_str.Append(CreateEndStr("EEPrograms"));

                // ****** Standards ********
                // for each course get all of the eesystem codes (all crosscourses)
                rec_str.Append(CreateStartStr("StandardPlacements"));

                // Standard rows for this course are matched by CourseNum, and each becomes one
                // StandardCode element inside StandardPlacements.
                DataRow[] dt_tmpRowsEarlyEducation = dt_course_ee_sysinfo.Select(select_filter_str);

                // do we have to send standards info?
                if (dt_tmpRowsEarlyEducation.Length != 0)
                {
                    for (int j = 0; j < dt_tmpRowsEarlyEducation.Length; j++)
                    {
                        string standard_str = dt_tmpRowsEarlyEducation[j]["StandardCode"].ToString();
                        rec_str.Append(CreateValStr("StandardCode", standard_str));
                    }
                } else {
                    rec_str.Append(CreateValStr("StandardCode", "NONE"));
                }
                rec_str.Append(CreateEndStr("StandardPlacements"));
            }

            string Comment_str = dt_mccc.Rows[i]["CourseComment"].ToString();
            // Only courses whose state code needs a comment keep one (see the assignment above),
            // so the other courses get no LocalDescription. The 1500 limit counts the escaped
            // text, in which "&amp;" counts as five characters.
            if (Comment_str.Length > 0)
            {
                if (Comment_str.Length > 1500) 
                {
                    Comment_str = Comment_str.Substring(0, 1500);
                }
                rec_str.Append(CreateValStr("LocalDescription", Comment_str));
            }

            rec_str.Append(CreateEndStr("CourseRecord"));
            // The finished record becomes one export row, so each course is a single chunk of text
            // in the file.
            row_mccc["Record"] = rec_str.ToString();
            export_dt.Rows.Add(row_mccc);
        }// for loop

        // Closes CourseRecords and then the root, using the bare element name, since the
        // attributes belong only to the start tag.
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateEndStr("CourseRecords");
        export_dt.Rows.Add(row_export);
        row_export = export_dt.NewRow();
        row_export["Record"] = CreateEndStr("SERVSCourseSubmission");
        export_dt.Rows.Add(row_export);
        

        // The file name, an empty delimiter, a header row count of zero and the table are placed
        // in session before ExportFile_To_Text is called with two false flags. The call takes no
        // table argument, so these entries must be set first.
        Session["ExportFileName"] = filename_str + ".xml";
        Session["ExportFileDelimiter"] = "";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = export_dt;

        PrireTia.Common.ExportFile_To_Text(false, false);

        return export_dt;
    }

    /// <summary>
    /// Looks up a numeric course level in the static level table and returns its NumberOfLevels,
    /// passing the short description's letters back through course_levels. Both the check and the
    /// export call it once per course, so each course costs one query.
    /// </summary>
    protected int GetNumOfCourseLevelsFromCode(Int16 in_code_level, out string course_levels)
    {
        string CourseLevel_TABLE = "static_CourseLevelCodes_MN";

        DataTable dt_course_levels = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT NumberOfLevels , CourseLevelShortDescription FROM " + CourseLevel_TABLE +
                " WHERE CodeNumber = " + in_code_level.ToString() + ";");

        course_levels = "";
        // Code 0 returns 0 and an empty string even when a row exists, and so does a code with no
        // row. The query still runs for code 0 because the test comes after it.
        if ((dt_course_levels.Rows.Count > 0) && (in_code_level != 0))
        {
            course_levels = dt_course_levels.Rows[0]["CourseLevelShortDescription"].ToString();
            return Convert.ToInt16(dt_course_levels.Rows[0]["NumberOfLevels"]);
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Decides whether a course gets the early-education checks and XML blocks. The code must parse
    /// as an integer, and it then qualifies at 81000 or above or with level code 'P'. 'ABC' with
    /// 'P' is false because parsing fails first, '00500' with 'P' is true, and '81005' is true with
    /// any level.
    /// </summary>
    protected bool IsEarlyEducationCourse(string state_course_code, string course_level)
    {
        bool isEarlyED = false;

        bool isNumeric = true;
        int sced_int = 0;
        try
        {
            sced_int = Convert.ToInt32(state_course_code);
        }
        catch
        {
            isNumeric = false;
        }

        if (isNumeric)
        {
            if ((sced_int >= 81000) || (course_level == "P"))
            {
                isEarlyED = true;
            }
        }

        return isEarlyED;
    }

    /// <summary>
    /// Lists the state course codes that require a local comment. Codes shorter than five
    /// characters are left-padded with zeros, so '1999' matches '01999'. Null or empty gives false,
    /// and codes of five or more characters must match exactly.
    /// </summary>
    protected bool NeedsCourseComment(string state_course_code)
    {
        bool needs_comment = false;
        if (!String.IsNullOrEmpty(state_course_code))
        {
            if (state_course_code.Length < 5)
            {
                state_course_code = state_course_code.PadLeft(5, '0');
            }

            switch (state_course_code)
            {
                case "01999":
                case "02999":
                case "03049":
                case "03099":
                case "03149":
                case "03199":
                case "04999":
                case "05049":
                case "05099":
                case "05149":
                case "05199":
                case "06199":
                case "06259":
                case "06279":
                case "06299":
                case "06359":
                case "06499":
                case "06599":
                case "06659":
                case "06679":
                case "06699":
                case "06759":
                case "06799":
                case "06819":
                case "06849":
                case "06869":
                case "06889":
                case "06999":
                case "07999":
                case "08049":
                case "08099":
                case "08199":
                case "09999":
                case "10999":
                case "11999":
                case "12167":
                case "12999":
                case "13999":
                case "14999":
                case "15999":
                case "16999":
                case "17999":
                case "18999":
                case "19999":
                case "20999":
                case "21999":
                case "22999":
                case "23399":
                case "23499":
                case "23999":
                case "51099":
                case "51149":
                case "51199":
                case "51999":
                case "52049":
                case "52069":
                case "52079":
                case "52159":
                case "52999":
                case "73399":
                case "73410":
                case "73423":
                case "73999":
                case "74099":
                case "89099":
                case "89199":
                case "89998":
                case "89999":
                case "90099":
                case "90199":
                case "90299":
                case "90399":
                case "91995":
                case "91996":
                case "91997":
                case "91999":

                    needs_comment = true;
                    break;
            }
        }
        return needs_comment;
    }

    /// <summary>
    /// True when any letter of the level string is A or D, which is the condition for both the
    /// college checks and the Colleges block. 'BA' gives true, 'BG' gives false, and an empty
    /// string gives false.
    /// </summary>
    protected bool NeedToSendCollegeData(string course_levels)
    {
        for (Int16 i = 0; i < course_levels.Length; i++)
        {
            if ((course_levels.Substring(i, 1) == "A") || (course_levels.Substring(i, 1) == "D"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reports whether a state course code is in the static list. For years before 2017, every code
    /// counts as valid.
    /// </summary>
    protected bool StateCourseCodeIsValid(string state_course_code, DataTable dt_course_codes)
    {
        bool valid = true;
        
        // Convert.ToInt16 gives 0 for a missing session entry, so without a school year every code
        // is accepted.
        if (Convert.ToInt16(Session["schoolSpecsYear"]) >= 2017)
        {
            // pad course code with 0's to be 5 characters - or two characters for minor subjects - < 10
            state_course_code = state_course_code.Length > 2 ? state_course_code.PadLeft(5, '0') : state_course_code.PadLeft(2, '0');
            
            // The filter compares Code as quoted text, so the padded code must match exactly,
            // leading zeros included. Codes longer than two characters are padded to five digits
            // and shorter ones to two, so '1999' becomes '01999' and '5' becomes '05'.
            string select_filter_str = "Code = '" + state_course_code + "'";

            valid = dt_course_codes.Select(select_filter_str).Length == 0 ? false : true;
        }

        return valid;
    }

    /// <summary>
    /// Returns the first A or D among the level letters, so 'DA' gives 'D'. With neither letter it
    /// returns a single space, but the export calls it only after NeedToSendCollegeData returned
    /// true, so that space is never written.
    /// </summary>
    protected string GetACollegeCourseLevel(string course_levels)
    {
        for (Int16 i = 0; i < course_levels.Length; i++)
        {
            if ((course_levels.Substring(i, 1) == "A") || (course_levels.Substring(i, 1) == "D"))
            {
                return course_levels.Substring(i, 1);
            }
        }
        return " ";
    }

    /// <summary>
    /// Creates two empty tables, each with one string column named ERROR. Check_Errors uses the
    /// first for summary lines and the second as the column template for every message table.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable summary_dt = new DataTable();
        DataTable dt_errors_mccc = new DataTable();
        DataColumn MCCC_SUMMARY = new DataColumn();
        DataTable[] output_dt = new DataTable[2];

        MCCC_SUMMARY = new DataColumn();
        MCCC_SUMMARY.DataType = System.Type.GetType("System.String");
        MCCC_SUMMARY.ColumnName = "ERROR";
        summary_dt.Columns.Add(MCCC_SUMMARY);

        // The clone is taken before any rows exist, so it copies only the column definition, and
        // both returned tables start with no rows.
        dt_errors_mccc = summary_dt.Clone();

        output_dt[0] = dt_errors_mccc;
        output_dt[1] = summary_dt;
        return output_dt;
    }

}
