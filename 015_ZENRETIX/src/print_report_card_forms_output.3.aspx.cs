/*
 * Loads and formats the data behind printed report card forms for a set of students. The
 * XML-parsing methods turn layout nodes into positioned class items and contact items and collect
 * them in arrClass, arrClassType, arrContacts and arrContactTypes. GetMasterStudentTable builds
 * one MySQL query that joins each student with advisor, language, lunch, extra-detail and
 * mailing-contact data, and GetSQLFilter narrows it using the selection controls found in cph.
 * GetDisplayText turns a layout token such as "<<Birth Date>>" into text for the current student.
 * The per-student lookups read that student from _stuRefNum, and the custom-field datasets are
 * loaded on first use and then reused for later students.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Linq;
using PrireTia;
using TelmeLio;
using DalmeVia;
using VelleLor;
using System.Collections.Generic;
using static VelleLor.Constants.Constants;
using static System.Net.WebRequestMethods;
using MySql.Data.MySqlClient;

public partial class print_report_card_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the student being printed. GetAttendanceField puts it unquoted into a
    /// DataView row filter, and both custom-field methods compare it as a string with each row's
    /// StuRefNum.
    /// </summary>
    private string _stuRefNum;    

    /// <summary>
    /// When true, GetMessages puts GradeMessageAll ahead of any grade-specific message.
    /// </summary>
    private bool PrintGradeMessageAll;
    /// <summary>
    /// Content placeholder that GetSQLFilter searches for the selection controls, so it must be
    /// assigned before GetMasterStudentTable runs.
    /// </summary>
    private ContentPlaceHolder cph;

    #region Field Layout Methods

    /// <summary>
    /// Parses one class group node. Group id and grading scheme type are copied onto every item
    /// read from ClassItems, and one ClassTypes entry is recorded for the whole group.
    /// </summary>
    protected void ProcessClassInfo(XmlNode node)
    {
        ClassNodes cgn = new ClassNodes();
        ClassTypes ctn = new ClassTypes();

        foreach (XmlNode gc in node.ChildNodes)
        {
            switch (gc.Name)
            {
                case "ClassGroupID":
                    cgn.GroupID = Convert.ToInt16(gc.InnerText);
                    ctn.GroupID = Convert.ToInt16(gc.InnerText);
                    break;
                case "GradeSchemeType":
                    cgn.Type = Convert.ToInt16(gc.InnerText);
                    ctn.Type = Convert.ToInt16(gc.InnerText);
                    break;
                // Items take whatever GroupID and Type cgn holds when ClassItems is reached, so
                // those elements must come before ClassItems in the XML, or the items keep default
                // values.
                case "ClassItems":
                    foreach (XmlNode citems in gc.ChildNodes)
                    {
                        ClassNodes cnode = new ClassNodes();
                        cnode = ProcessClassChildNodes(citems);
                        cnode.GroupID = cgn.GroupID;
                        cnode.Type = cgn.Type;
                        // Each parsed item becomes its own entry, so a group with three item nodes
                        // adds three entries to arrClass but only one to arrClassType.
                        arrClass.Add(cnode);
                    }
                    break;
            }
        }
        arrClassType.Add(ctn);
    }

    /// <summary>
    /// Builds one layout item from the attributes of an item node. Attributes with other names are
    /// ignored, and properties with no matching attribute keep their defaults.
    /// </summary>
    protected ClassNodes ProcessClassChildNodes(XmlNode node)
    {
        ClassNodes cn = new ClassNodes();

        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    // For a TXT item the printed text is the inner text of the node's first child.
                    // A TXT node with no child elements or text gives a null FirstChild here.
                    if (attr.Value == "TXT")
                    {
                        XmlNode ttlNode = node.FirstChild;
                        cn.DisplayText = ttlNode.InnerText;
                    }
                    // The four result and comment types carry their subject, standard and
                    // benchmark keys as child elements, and these are copied onto the item.
                    if (attr.Value == "BEN_RESULT")
                        ProcessStdBenchmarkNode(cn, node);
                    if (attr.Value == "BEN_COMMENT")
                        ProcessStdBenchmarkNode(cn, node);
                    if (attr.Value == "STD_RESULT")
                        ProcessStdBenchmarkNode(cn, node);
                    if (attr.Value == "STD_COMMENT")
                        ProcessStdBenchmarkNode(cn, node);

                    // TXT, LINE and BOX keep their type string as is. Any other type is cut at its
                    // first parenthesis, so a value like "Abc (x)" is stored as "Abc".
                    if (attr.Value != "TXT" && attr.Value != "LINE" && attr.Value != "BOX")
                        cn.TypeDescription = GetClassTypeValue(attr.Value);
                    else
                        cn.TypeDescription = attr.Value;

                    break;
                case "top":
                    cn.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    cn.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    cn.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    cn.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    cn.FontAlignment = attr.Value;
                    break;
                case "frame":
                    cn.Frame = attr.Value;
                    break;
                case "fontFamily":
                    cn.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    cn.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" turns a style off. "Y", an empty value or any other
                    // text turns it on.
                    cn.FontStyleBold = (attr.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                     cn.FontStyleItalic = (attr.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    cn.FontStyleUnderline = (attr.Value == "N" ? false : true);
                    break;
            }
        }
        return cn;
    }

    /// <summary>
    /// Returns the text before the first '(' with outer spaces trimmed. A value with no '(' comes
    /// back whole, only trimmed.
    /// </summary>
    protected string GetClassTypeValue(string cv)
    {
        return cv.Split('(')[0].Trim();
    }

    /// <summary>
    /// Copies the known child elements of a result or comment item into the item's key fields,
    /// matching element names exactly.
    /// </summary>
    protected void ProcessStdBenchmarkNode(ClassNodes cn, XmlNode xn)
    {
        foreach (XmlNode stdNode in xn.ChildNodes)
        {
            switch (stdNode.Name)
            {
                case "SubjectAreaID":
                    cn.SubjectAreaID = stdNode.InnerText;
                    break;
                case "StandardID":
                    cn.StandardID = stdNode.InnerText;
                    break;
                case "BenchmarkGroupID":
                    cn.BenchmarkGroupID = stdNode.InnerText;
                    break;
                case "BenchmarkID":
                    cn.BenchmarkID = stdNode.InnerText;
                    break;
                case "BenchmarkInstanceID":
                    cn.BenchmarkInstanceID = stdNode.InnerText;
                    break;
                case "Term":
                    cn.StdBenchTerm = stdNode.InnerText;
                    break;
                case "Style":
                    cn.StdBenchStyle = stdNode.InnerText;
                    break;
                case "StandardInstanceID":
                    cn.StandardInstanceID = stdNode.InnerText;
                    break;
                // An element with any other name puts its own name into DisplayText. When there
                // are several such elements, the last one wins.
                default:
                    cn.DisplayText = stdNode.Name;
                    break;
            }
        }
    }

    /// <summary>
    /// Contact-group version of ProcessClassInfo with the same rule: ContactGroupID and ContactType
    /// must come before ContactItems, or the items get default values.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        ContactNodes cgn = new ContactNodes();
        ContactTypes ctn = new ContactTypes();

        foreach (XmlNode gc in node.ChildNodes)
        {
            switch (gc.Name)
            {
                case "ContactGroupID":
                    cgn.GroupID = Convert.ToInt16(gc.InnerText);
                    ctn.GroupID = Convert.ToInt16(gc.InnerText);
                    break;
                case "ContactType":
                    cgn.Type = Convert.ToInt16(gc.InnerText);
                    ctn.Type = Convert.ToInt16(gc.InnerText);
                    break;
                case "ContactItems":
                    foreach (XmlNode citems in gc.ChildNodes)
                    {
                        ContactNodes cnode = new ContactNodes();
                        cnode = ProcessContactChildeNodes(citems);
                        cnode.GroupID = cgn.GroupID;
                        cnode.Type = cgn.Type;
                        // One ContactNodes per item node goes to arrContacts. arrContactTypes gets
                        // a single entry per group once the loop ends.
                        arrContacts.Add(cnode);
                    }
                    break;
            }
        }
        arrContactTypes.Add(ctn);
    }

    /// <summary>
    /// Reads one contact item's attributes the same way ProcessClassChildNodes does, but it has no
    /// standard or benchmark handling.
    /// </summary>
    protected ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        ContactNodes cn = new ContactNodes();

        foreach (XmlAttribute attr in xmlNode.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    if (attr.Value == "TXT")
                    {
                        XmlNode ttlNode = xmlNode.FirstChild;
                        cn.DisplayText = ttlNode.InnerText;
                    }
                    // Non-TXT, non-LINE and non-BOX types are cut at the first parenthesis by
                    // GetContactTypeValue.
                    if (attr.Value != "TXT" && attr.Value != "LINE" && attr.Value != "BOX")
                        cn.TypeDescription = GetContactTypeValue(attr.Value);
                    else
                        cn.TypeDescription = attr.Value;

                    break;
                case "top":
                    cn.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    cn.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    cn.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    cn.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    cn.FontAlignment = attr.Value;
                    break;
                case "frame":
                    cn.Frame = attr.Value;
                    break;
                case "fontFamily":
                    cn.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    cn.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    // As with class items, any value other than "N" counts as true.
                    cn.FontStyleBold = (attr.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    cn.FontStyleItalic = (attr.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    cn.FontStyleUnderline = (attr.Value == "N" ? false : true);
                    break;
            }
        }
        return cn;
    }

    /// <summary>
    /// Same rule as GetClassTypeValue: the text before the first '(' is trimmed and returned.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        return cv.Split('(')[0].Trim();
    }

    /// <summary>
    /// Returns the master student table, one row per student and matching mailing contact, for the
    /// current building, filtered and ordered by the page's selection.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        // Students, teachers and lunch tables are resolved per year through GetAYearTablename. The
        // contact and language tables are used by their plain names.
        string student = SqlTableDefinitions.GetAYearTablename("Students");
        string teacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string nces_lang = "static_languages_nces";
        string iso_lang = "static_languages_iso";
        string stucon_other = "StuContactRefOther";
        string contacts = "Contacts";
        string lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string stucon = "StuContactRef";
        string FilterSQL = "";
        string OrderBySQL = "";

        // FilterSQL starts with "AND" and OrderBySQL carries the closing semicolon, so both are
        // added right after the building condition at the end of the query.
        GetSQLFilter(out FilterSQL, out OrderBySQL);

        string iso_lang_sql = "";
        string iso_lang_sql_selection = "";
        // Both branches join under the alias s3 and expose the same PriL_Num and PriL_Txt columns.
        // Later lookups such as "<<Home Lang (Num)>>" therefore work for either language code set.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            iso_lang_sql = " LEFT JOIN " + iso_lang + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
            iso_lang_sql_selection = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";

        }
        else
        {
            iso_lang_sql = " LEFT JOIN " + nces_lang + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
            iso_lang_sql_selection = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
        }

        // order of parents must be 1: 'MainContact' , 2: 'Mom' , 3: 'Dad' so filtering is correct
        string parentsQuery = "SELECT scr2.StuRefNum, "
            + "scr2.FamilyNumber, "
            + "scr2.IsIncludeInMailings, "
            + "scr2.RecordType, "
            + "scr2.IsUsed, "
            + "c.*"
            + " FROM " + stucon + " scr2"
            + " JOIN " + contacts + " c ON scr2.FamRefNum = c.FamRefNum "
            + " WHERE scr2.IsIncludeInMailings = 1"
            + " AND scr2.RecordType = 1"
            + " AND scr2.IsUsed = 1";

        // Column expression for StateID, chosen from the specs held in session, is put straight
        // into the select list.
        string state_nameStr = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]);

        // Each join is a LEFT JOIN, so a student with no advisor, lunch record, extra details or
        // qualifying contact still appears, with NULL in those columns. A student with two
        // qualifying contacts gives two rows. A missing lunch row reads as 'Paid'. Ethnicity flags
        // map 2 to 'Y', 1 to 'N' and anything else to ''. The email-sent and reason columns are
        // constants, zero and forty spaces, in every row.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scr.FamRefNum "
            + ", IFNULL(scr.FamilyNumber, 0) AS FamilyNumber "
            + ", s.StuRefNum "
            + ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
            + ", s.DbBuildingNumber AS Building "
            + ", s.BusNumber AS Bus "
            + ", s.LockerNumber AS Locker "
            + ", s.LockerCombination AS Combination "
            + ", s.Grade "
            + ", CONCAT(s.LastName, ', ', s.FirstName) AS LFName "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName "
            + ", CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName "
            + ", scro.EmailAddress AS StudentEmail1 "
            + ", scro.EmailAddress2 AS StudentEmail2"
            + ", scro.MarssAlternateID AS ID "
            + ", s.StudentID "
            + ", s.ResidentStatus"
            + ", s.Gender AS Sex "
            + ", s.SocialSecurityNumber AS SSN "
            + ", s.Transported "
            + ", " + state_nameStr + " AS StateID"
            + ", s.Race AS Ethnicity "
            + ", s.County "
            + ", s.ResidentDistrict AS ResidentDist "
            + ", t.Teacher AS Advisor "
            + ", t.Email AS AdvisorEmail "
            + ", s.IsMember "
            + iso_lang_sql_selection
            + ", scro.Comments AS Comment"
            + ", DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate"
            + ", scro.BirthCountry AS BirthCountry "
            + ", scro.Birthplace"
            + ", DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist"
            + ", DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch"
            + ", scro.LastSchoolAttended AS LastSchAttend"
            + ", (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd"
            + ", (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian"
            + ", (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black"
            + ", (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl"
            + ", (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp"
            + ", (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White "
            + ", (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus "
            + ", scr.FirstName AS ContactFirstName "
            + ", scr.LastName AS ContactLastName "
            + ", CONCAT(scr.LastName, ', ', scr.FirstName) AS ContactName "
            + ", scr.Email AS ContactEmail1 "
            + ", scr.Email2 AS ContactEmail2 "
            + ", scr.Email3 AS ContactEmail3 "
            + ", scr.Email4 AS ContactEmail4 "
            + ", scr.Email5 AS ContactEmail5 "
            + ", scr.Email6 AS ContactEmail6 "
            + ", scr.Email7 AS ContactEmail7 "
            + ", scr.Email8 AS ContactEmail8 "
            + ", 0 AS ContactEmailSent "
            + ", 0 AS StudentEmailSent "
            + ", SPACE(40) AS ContactReason "
            + ", SPACE(40) AS StudentReason "
            + ", s.PhotoFilePath "
            + " FROM "
            + student + " s"
            + " LEFT JOIN " + teacher + " t ON s.Homeroom = t.TeacherNumber "
            + iso_lang_sql
            + "LEFT JOIN " + stucon_other + " scro ON s.StuRefNum = scro.StuRefNum "
            + "LEFT JOIN " + lunch + " sl ON s.StuRefNum = sl.StuRefNum "
            + "LEFT JOIN (" + parentsQuery + ") scr ON s.StuRefNum = scr.StuRefNum" // get ONLY the parent contact?
            + " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
            + FilterSQL 
            + OrderBySQL
            );
    }

    /// <summary>
    /// Builds the WHERE fragment and the ORDER BY clause from the selection radio list. An unknown
    /// or empty choice leaves both empty, which returns every row for the building in no set order.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        SQLFilter = "";
        OrderBy = "";

        string rblSelectedValue = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;

        switch (rblSelectedValue)
        {
            case "S": // by student id
                // Both branches of the test give the same trimmed text, so an empty box gives an
                // empty bound.
                string lowStu = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                string highStu = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();

                // Student IDs are compared as quoted strings, so the range is alphabetical. For
                // example, "100" to "20" includes "1500". Non-members and grade 98 are left out.
                SQLFilter = "AND s.StudentID BETWEEN '" + MySqlHelper.EscapeString(lowStu) + "' AND '" + MySqlHelper.EscapeString(highStu) + "' AND s.IsMember = 1 AND s.Grade != 98 ";
                // REPLACE with '''' removes apostrophes from last names before sorting, so a name
                // with an apostrophe sorts as if it had none.
                OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R": // by roster
                string studentID = "";
                string studentIDs = "";
                string studentIDList = "";

                ListBox lbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");

                // Each listed ID is escaped once and added to two lists: a bare comma list for
                // FIND_IN_SET and a quoted list for IN.
                if (lbox_student_sub.Items.Count > 0)
                {
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        studentID = MySqlHelper.EscapeString(lbox_student_sub.Items[i].Value);
                        studentIDs = studentIDs + studentID + ",";
                        studentIDList = studentIDList + "'" + studentID + "',";
                    }
                }

                // Drops the trailing comma from each list. This needs at least one item in the
                // list box, because on an empty string Remove gets a negative index and throws.
                studentIDs = studentIDs.Remove(studentIDs.Length - 1, 1);
                studentIDList = studentIDList.Remove(studentIDList.Length - 1, 1);

                SQLFilter = "AND s.StudentID IN (" + studentIDList + ") ";
                // FIND_IN_SET gives each ID its position in the list, so rows print in list box
                // order. Items "205" then "101" give IN ('205','101') and print 205 first.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '"+studentIDs+"');";

                break;
            case "G": // by grade level
                // Values from the grade drop-downs are either plain numbers or 'K' followed by a
                // one-digit group in the second character.
                string lowGrade = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                string highGrade = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

                SQLFilter = "AND s.IsMember = 1 ";

                if (lowGrade.Contains("K") && highGrade.Contains("K")) // both low and high are on 'K' grade level
                {
                    // Substring(1,1) takes the digit after the 'K', and Convert.ToInt32 makes sure
                    // it is numeric before it goes into the SQL.
                    string lowGradeK = Convert.ToInt32(lowGrade.Substring(1, 1)).ToString();
                    string highGradeK = Convert.ToInt32(highGrade.Substring(1, 1)).ToString();

                    // When the high bound is group 0 and the low bound is not, group 0 is taken as
                    // coming after group 6. For example, K3 to K0 selects groups 0, 3, 4, 5 and 6,
                    // all at Grade 0.
                    if (lowGradeK != "0" && highGradeK == "0")
                    {
                        SQLFilter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + lowGradeK + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Other K-to-K ranges select groups by simple range at Grade 0, so K2 to
                        // K4 gives groups 2 through 4. K0 to K0 gives only group 0.
                        SQLFilter += "AND s.KindergartenGroup BETWEEN " + lowGradeK + " AND " + highGradeK + " AND s.Grade = 0 ";
                    }
                }
                else if (lowGrade.Contains("K") && !highGrade.Contains("K")) // low is on 'K' grade level but high is on 'Grade-School'
                {
                    string lowGradeK = Convert.ToInt32(lowGrade.Substring(1, 1)).ToString();
                    highGrade = Convert.ToInt32(highGrade).ToString();

                    if (lowGradeK != "0")
                    {
                        // From a nonzero K group up to a numbered grade: K groups from that group
                        // to 6, plus group 0, plus grades 1 to high. K2 to 3 gives K groups 0 and
                        // 2 to 6 and grades 1 to 3.
                        SQLFilter += "AND (((s.KindergartenGroup BETWEEN " + lowGradeK + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + highGrade + ")) ";
                    }
                    else
                    {
                        // Starting at K0 takes only group 0 of kindergarten, then grades 1 to
                        // high.
                        SQLFilter += "AND ((s.KindergartenGroup = " + lowGradeK + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + highGrade + ")) ";
                    }
                }
                else  // both 'low' and 'high' are on 'Grade-School'
                {
                    // The round trip through Int32 turns "05" into "5" and throws on text that is
                    // not numeric, so only digits reach the SQL.
                    lowGrade = Convert.ToInt32(lowGrade).ToString();
                    highGrade = Convert.ToInt32(highGrade).ToString();
                    SQLFilter += "AND s.Grade BETWEEN " + lowGrade + " AND " + highGrade + " ";
                }

                // Rows are grouped by grade, then by last name with apostrophes removed, first
                // name and middle name.
                OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A": // by advisor
                string lowAdvisor = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                string highAdvisor = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();

                // Homeroom values are compared as quoted strings, with the same member and
                // grade-98 exclusions as the student ID range.
                SQLFilter = "AND s.Homeroom BETWEEN '" + MySqlHelper.EscapeString(lowAdvisor) + "' AND '" + MySqlHelper.EscapeString(highAdvisor) + "' AND s.IsMember = 1 AND s.Grade != 98 ";
                OrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
    }

    /// <summary>
    /// Turns one layout token into printed text for the current student. Most tokens pass a column
    /// alias from the master query, such as LFName or PriL_Num, to GetDisplayString, and GPA and
    /// credit tokens go to GetCreditGPAString.
    /// </summary>
    protected string GetDisplayText(StuInfoNodes stunode)
    {
        string st_name = stunode.Type;
        int customFieldNum = 0;
        int customHealthFieldNum = 0;
        // Both positions are taken from the original token. Only a token that begins with one of
        // the prefixes counts, and the health prefix never starts with the plain one.
        int index = st_name.IndexOf("<<Custom Field ");
        int index1 = st_name.IndexOf("<<Health Custom Field ");
        if (index == 0)
        {
            // "<<Custom Field 7>>" becomes "7", which is parsed to 7, and the token then becomes
            // "<<Custom Field>>" so the switch below can match it.
            st_name = st_name.Replace("<<Custom Field ", "");
            st_name = st_name.Replace(">>", "");
            try
            {
                customFieldNum = Convert.ToInt32(st_name);
            }
            catch (Exception ex)
            {
                // When the number does not parse, a browser alert is registered and the field
                // number stays 0. The token still resolves through GetCustomField(0).
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript",
                  "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            st_name = "<<Custom Field>>";
        }

        // Same parsing for health tokens. "<<Health Custom Field 3>>" gives customHealthFieldNum
        // 3.
        if (index1 == 0)
        {
            st_name = st_name.Replace("<<Health Custom Field ", "");
            st_name = st_name.Replace(">>", "");

            try
            {
                customHealthFieldNum = Convert.ToInt32(st_name);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript",
                  "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }

            st_name = "<<Health Custom Field>>";
        }

        string display = "";

        switch (st_name)
        {
            case "<<Current Date>>":
                display = System.DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                display = Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                display = GetDisplayString("StudentID");
                break;
            case "<<Name (L,F)>>":
                display = GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                display = GetDisplayString("LFMName");
                break;
            case "<<Legal Name>>":
                // A legal name is blank for users whose SensitivePriv equals 3.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
                    display = GetDisplayString("LegalName");
                else
                    display = "";
                break;
            case "<<Grade Level>>":
                display = GetDisplayString("Grade");
                break;
            case "<<Sex>>":
                display = GetDisplayString("Sex");
                break;
            case "<<Advisor>>":
                display = GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                display = GetDisplayString("AdvisorEmail");
                break;
            case "<<Birth Date>>":
                display = GetDisplayString("BirthDate");
                break;
            case "<<Birthplace>>":
                display = GetDisplayString("Birthplace");
                break;
            case "<<Birth Country>>":
                display = GetDisplayString("BirthCountry");
                break;
            case "<<Building #>>":
                display = GetDisplayString("Building");
                break;
            case "<<Bus #>>":
                display = GetDisplayString("Bus");
                break;
            case "<<County>>":
                // For Iowa buildings, county and resident district come from
                // GetIowaEnrollmentHistory rather than the master table columns.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    display = GetIowaEnrollmentHistory("ResidentCounty");
                else
                    display = GetDisplayString("County");
                break;
            case "<<Locker>>":
                display = GetDisplayString("Locker");
                break;
            case "<<Ethnicity>>":
                display = GetDisplayString("Ethnicity");
                break;
            case "<<Home Lang (Num)>>":
                display = GetDisplayString("PriL_Num");
                break;
            case "<<Resident>>":
                display = GetDisplayString("ResidentStatus");
                break;
            case "<<Resident Dist>>":
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    display = GetIowaEnrollmentHistory("ResidentDistrict");
                else
                    display = GetDisplayString("ResidentDist");
                break;
            case "<<Lunch Status>>":
                display = GetDisplayString("LunchStatus");
                break;
            case "<<Graduation Date>>":
                display = GetDisplayString("GradDate");
                break;
            case "<<Soc Sec #>>":
                display = GetDisplayString("SSN");
                break;
            case "<<State ID>>":
                display = GetDisplayString("StateID");
                break;
            case "<<Transported>>":
                display = GetDisplayString("Transported");
                break;
            case "<<Current Term (Long)>>":
                display = currTermLong;
                break;
            case "<<Current Term (Med)>>":
                display = currTermMed;
                break;
            case "<<Current Term (Short)>>":
                display = currTermShort;
                break;
            case "<<Student Comment>>":
                display = GetDisplayString("Comment");
                break;
            case "<<Cum GPA Hdr>>":
                display = "Cum GPA";
                break;
            case "<<Cum GPA>>":
                display = GetCreditGPAString("CumGPA");
                break;
            case "<<Term GPA Hdr>>":
                display = currTermShort + " GPA";
                break;
            case "<<Term GPA>>":
                display = GetCreditGPAString("TermGPA");
                break;
            case "<<Year GPA Hdr>>":
                display = "Yr GPA";
                break;
            case "<<Year GPA>>":
                display = GetCreditGPAString("YearGPA");
                break;
            case "<<Cum Attempted Credit>>":
                display = GetCreditGPAString("GradCredAtt");
                break;
            case "<<Cum Grade Points>>":
                display = GetCreditGPAString("CumGradePts");
                break;
            case "<<Grad Cr Hdr>>":
                display = "Grad Cr";
                break;
            case "<<Grad Cr>>":
                display = GetCreditGPAString("GradCredits");
                break;
            case "<<Class Rank Hdr>>":
                display = "Rank";
                break;
            case "<<Class Rank>>":
                display = GetCreditGPAString("ClassRank");
                break;
            case "<<Siblings>>":
                display = GetSiblings();
                break;
            // This case matches the bare text "Honor Roll Status" with no angle brackets, and
            // passes the item's template for placeholder replacement.
            case "Honor Roll Status":
                display = HonorRollStatus(stunode.Template);
                break;
            case "<<Messages>>":
                // Messages depend on the student's grade, taken as a display string and parsed in
                // GetMessages.
                display = GetMessages(GetDisplayString("Grade"));
                break;
            case "<<Attendance>>":
                // The item's attendance choices and term pick the row and column of the attendance
                // table.
                display = GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                break;
            case "<<Custom Field>>":
                display = GetCustomField(customFieldNum);
                break;
            case "<<Health Custom Field>>":
                display = GetHealthCustomField(customHealthFieldNum);
                break;
            default:
                // Unrecognised tokens print inside parentheses, so "<<Foo>>" prints as
                // "(<<Foo>>)".
                display = "(" + st_name + ")";
                break;
        }

        return display;
    }

    /// <summary>
    /// Replaces "&lt;&lt;Honor Roll&gt;&gt;" in the template with the student's honor roll name. An
    /// empty name gives an empty result, and the value "default" keeps the template with the
    /// placeholder removed.
    /// </summary>
    protected string HonorRollStatus(string displayTemplate)
    {
        string display = "";
        string orig_header = displayTemplate;

        string honor_text = "";
        honor_text = GetCreditGPAString("HonorRollName");
        if (honor_text.Length > 0)
        {
            // "default" still prints the rest of the template, only without a name in it.
            if (honor_text == "default")
                honor_text = "";

            display = orig_header.Replace("<<Honor Roll>>", honor_text);
        }
        return display;
    }

    /// <summary>
    /// Combines the all-grades message with the message for the student's grade. The grade is used
    /// directly as an index into PrintGradeMessage and GradeMessage, and text that is not numeric
    /// throws in Convert.ToInt16.
    /// </summary>
    protected string GetMessages(string stugrade)
    {
        string display = "";
        int gradelvl = Convert.ToInt16(stugrade);

        if (PrintGradeMessageAll)
            display = GradeMessageAll;

        // With both messages on, "A" for all grades and "B" for grade 5 give "A\nB". With only the
        // grade message on, the result is just "B".
        if (PrintGradeMessage[gradelvl])
        {
            if (display.Length > 0)
                display += "\n";

            display += GradeMessage[gradelvl];
        }
        return display;
    }

    /// <summary>
    /// Maps the attendance choices to a RowName and the term code to a column name, then reads that
    /// cell for the current student from _dtAttendance.
    /// </summary>
    protected string GetAttendanceField(string abschc, string excchc, string term)
    {
        string rowname = "";
        string display = "";
        string columnname = "";

        // Absent and Tardy need an excused choice of Exc, Unex or Both to pick a row. Present
        // ignores it. Any other combination leaves rowname empty, so no row matches.
        switch (abschc)
        {
            case "Absent":
                switch (excchc)
                {
                    case "Exc":
                        rowname = "Abs Ex";
                        break;
                    case "Unex":
                        rowname = "Abs Un";
                        break;
                    case "Both":
                        rowname = "AbsTtl";
                        break;
                }
                break;
            case "Tardy":
                switch (excchc)
                {
                    case "Exc":
                        rowname = "Tdy Ex";
                        break;
                    case "Unex":
                        rowname = "Tdy Un";
                        break;
                    case "Both":
                        rowname = "TdyTot";
                        break;
                }
                break;
            case "Present":
                rowname = "Present";
                break;
        }

        // Term codes map to column names, for example Q3 to "Qtr3" and Yr to "Total".
        switch (term)
        {
            case "S1":
                columnname = "Sem1";
                break;
            case "S2":
                columnname = "Sem2";
                break;
            case "Q1":
                columnname = "Qtr1";
                break;
            case "Q2":
                columnname = "Qtr2";
                break;
            case "Q3":
                columnname = "Qtr3";
                break;
            case "Q4":
                columnname = "Qtr4";
                break;
            case "T1":
                columnname = "Tri1";
                break;
            case "T2":
                columnname = "Tri2";
                break;
            case "T3":
                columnname = "Tri3";
                break;
            case "H1":
                columnname = "Hex1";
                break;
            case "H2":
                columnname = "Hex2";
                break;
            case "H3":
                columnname = "Hex3";
                break;
            case "H4":
                columnname = "Hex4";
                break;
            case "H5":
                columnname = "Hex5";
                break;
            case "H6":
                columnname = "Hex6";
                break;
            case "Smr":
                columnname = "Summer";
                break;
            case "Yr":
                columnname = "Total";
                break;
        }

        DataView dv = new DataView(_dtAttendance);
        // StuRefNum is compared unquoted as a number, and RowName as a quoted string.
        dv.RowFilter = "StuRefNum=" + _stuRefNum + " AND RowName='" + rowname + "'";

        if (dv.Count > 0)
        {
            // When several rows match, the value from the last one is returned. No match gives an
            // empty string.
            foreach (DataRowView x in dv)
            {
                display = (x.Row[columnname]).ToString();
            }
        }

        return display;
    }
    #endregion
    /// <summary>
    /// Returns the custom field value with the given number for the current student, or an empty
    /// string.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string display = "";

        // The building's custom data table is read in full on the first call only. Later calls for
        // other students reuse the same dataset on this page instance.
        if (_dsCustomStuData.Tables.Count == 0)
        {
            string customStudataTableName = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            string qrydsCustomStuData = "Select * From " + customStudataTableName + ";";

            string[] tableNames = { customStudataTableName };
            string[] queries = { qrydsCustomStuData };

            _dsCustomStuData = DataAccess.RunSqlQuerywithDataSet(queries, tableNames);
        }

        // Every row is checked, so when there are duplicate student and field pairs, the last
        // row's DataField wins.
        foreach (DataRow r in _dsCustomStuData.Tables[0].Rows)
        {
            if (r["StuRefNum"].ToString() == _stuRefNum)
            {
                if (Convert.ToInt32(r["CustomFieldNum"]) == fieldNum)
                {
                    display = r["DataField"].ToString();
                }
            }
        }

        return display;
    }

    /// <summary>
    /// Returns a health custom field for the current student. Medication and allergy fields are
    /// built as multi-line lists, and other types give their stored DataField.
    /// </summary>
    protected string GetHealthCustomField(int fieldNum)
    {
        string display = "";

        // On first use, data is loaded from every building in the session. Later calls reuse
        // _dsHealthCustomstuData.
        if (_dsHealthCustomstuData.Tables.Count == 0)
        {
            DataTable buildingNums = new DataTable();
            DataColumn column;

            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "building_number";
            buildingNums.Columns.Add(column);

            var numOfZENRETIX_Bldgs = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            for (short tmp = 0; tmp < numOfZENRETIX_Bldgs; tmp++)
            {
                int bldgNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(tmp).lic_Number);
                // Buildings numbered 0 are skipped. Others are padded to three digits, so 7 is
                // stored as "007".
                if (bldgNum != 0)
                {
                    string bldgNumStr = bldgNum.ToString();
                    bldgNumStr = bldgNumStr.PadLeft(3, '0');
                    DataRow dtrow = buildingNums.NewRow(); //Creating new rows
                    dtrow["building_number"] = bldgNumStr;

                    buildingNums.Rows.Add(dtrow); //Final step to add rows to dt.
                }
            }

            var _dsCustomHealthStuData = new DataSet();
            for (int i = 0; i < buildingNums.Rows.Count; i++)
            {
                string buildingNum = buildingNums.Rows[i]["building_number"].ToString();
                // The padded number is parsed back to an integer to find that building's data and
                // description tables.
                string customStudataTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", Convert.ToInt32(buildingNum));
                string customTableDescriptionsTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", Convert.ToInt32(buildingNum));

                // Each row is tagged with its padded building number and given the field's
                // DataType from the description table, which the type checks below read.
                string queryStringHealthSqlData = "SELECT '" + buildingNum + "' AS BuildingNumber,chfd.DataType, chf.* FROM " + customStudataTableName + " chf INNER JOIN " + customTableDescriptionsTableName + " chfd on chfd.CustomFieldNum = chf.CustomFieldNum;";

                string[] tableNames = { "custom_health_field_studata" };
                // Each query names its table "custom_health_field_studata". Merge adds every
                // building's rows into that single table, so Tables[0] below holds all buildings.
                _dsCustomHealthStuData = DataAccess.RunSqlQuerywithDataSet(new string[] { queryStringHealthSqlData }, tableNames);

                _dsHealthCustomstuData.Merge(_dsCustomHealthStuData);
            }
        }
        // All buildings' rows are scanned. When several rows match the student and field number,
        // the last one sets the result.
        foreach (DataRow r in _dsHealthCustomstuData.Tables[0].Rows)
        {
            if (r["StuRefNum"].ToString() == _stuRefNum)
            {
                if (Convert.ToInt32(r["CustomFieldNum"]) == fieldNum)
                {
                    // DataType "4" lists medications from the year's medications table, one line
                    // per row under a header line, queried again on each call.
                    if (r["DataType"].ToString().Equals("4"))
                    {
                        string AYearsHealthMedications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
                        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT m.Medication, m.Dosage, m.HowOften, m.Conditions FROM " + AYearsHealthMedications + " m WHERE StuRefNum = " + r["StuRefNum"] + ";");
                        string displayStr = "Medications - Dosage - How Often - Conditions \n";

                        foreach (DataRow dr in dt.Rows) // search whole table
                        {
                            displayStr = displayStr + dr["Medication"] + " - " + dr["Dosage"] + " - " + dr["HowOften"] + " - " + dr["Conditions"] + " \n " ;
                        }
                        display = displayStr;
                    }
                    else if (r["DataType"].ToString().Equals("5"))
                    {
                        // DataType "5" lists allergies and reactions in the same way, each row
                        // ending with " \n ".
                        string ayearsHealthAllergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
                        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT a.Allergy, a.Reaction FROM " + ayearsHealthAllergies + " a WHERE StuRefNum = " + r["StuRefNum"].ToString() + ";");
                        string displayStr = "Allergy - Reaction \n ";
                        foreach (DataRow dr in dt.Rows) // search whole table
                        {
                            displayStr = displayStr + dr["Allergy"] + " - " + dr["Reaction"] + " \n ";
                        }
                        display = displayStr;
                    }
                    else
                    {
                        // Any other data type prints the stored value unchanged.
                        display = r["DataField"].ToString();
                    }
                }
            }
        }

        return display;
        
    }
}
