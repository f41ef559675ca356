/*
 * Builds the printed standards-and-benchmark form for a set of students. XML layout elements are
 * parsed into layout objects collected in arrStuInfo, arrContacts and arrContactTypes. A master
 * student query is composed from the page's selection controls by GetMasterStudentTable and
 * GetSQLFilter. GetDisplayText then turns each layout node's Type into text for one student, and
 * most of its lookups read the field _stuRefNum, so that field must hold the student being printed
 * before it is called. Some lookups load a query into _dsCustomStuData or _dsSiblings on first use
 * and reuse it, and the sibling list reads _dsContacts, which must already be filled.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using VelleLor;

public partial class print_Student_standards_benchmark_forms_output : System.Web.UI.Page
{
    protected void ProcessSnBInfoNodes(XmlNode node)
    {
        // Collects the CourseNum values for the course field types.
        string dispString = "";
        SnBReportNodes cNode = new SnBReportNodes();
        foreach (XmlAttribute nodData in node.Attributes)
        {
            switch (nodData.Name)
            {
                case "type":
                    cNode.Type = nodData.Value;
                    break;
                case "top":
                    cNode.Top = Convert.ToDouble(nodData.Value);
                    break;
                case "left":
                    cNode.Left = Convert.ToDouble(nodData.Value);
                    break;
                case "height":
                    cNode.Height = Convert.ToDouble(nodData.Value);
                    break;
                case "width":
                    cNode.Width = Convert.ToDouble(nodData.Value);
                    break;
                case "fontAlignment":
                    cNode.FontAlignment = nodData.Value;
                    break;
                case "frame":
                    cNode.Frame = nodData.Value;
                    break;
                case "fontFamily":
                    cNode.FontFamily = nodData.Value;
                    break;
                case "fontPtSize":
                    // Convert.ToInt16 accepts only -32768 to 32767 and throws OverflowException
                    // outside that range.
                    cNode.FontPtSize = Convert.ToInt16(nodData.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" gives false, so "Y", "n" or an empty value all give
                    // true; the two style flags below follow the same rule.
                    cNode.FontStyleBold = nodData.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    cNode.FontStyleItalic = nodData.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    cNode.FontStyleUnderline = nodData.Value == "N" ? false : true;
                    break;
            }
        }

        // For this type the element's inner text is kept as the template rather than being read
        // from child elements.
        if (cNode.Type == "Honor Roll Status")
        {
            cNode.Template = node.InnerText;
        }

        // The three attendance choices are stored on the node as text and later handed to
        // GetAttendanceField, which maps them to a row name and a term column.
        if (cNode.Type == "<<Attendance>>")
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "AbsenceChoice":
                        cNode.AttAbsChoice = childNode.InnerText;
                        break;
                    case "ExcusedChoice":
                        cNode.AttExcChoice = childNode.InnerText;
                        break;
                    case "Term":
                        cNode.AttTerm = childNode.InnerText;
                        break;
                }
            }
        }

        // The non-short-circuit | evaluates every comparison, but for plain string equality the
        // result is the same as ||.
        if (cNode.Type == "<<Course Name>>" | cNode.Type == "<<Course Grade>>" | cNode.Type == "<<Course Teacher>>" | cNode.Type == "<<Course Comment>>")
        {
            dispString = "";
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Term":
                        cNode.Term = childNode.InnerText;
                        break;
                    case "CourseNums":
                        foreach (XmlNode subNode in childNode.ChildNodes)
                        {
                            if (subNode.Name == "CourseNum")
                            {
                                // Each course number is followed by a comma, so CourseNum children
                                // 101 and 205 give "101,205,"; GetClassNameDisplayText later uses
                                // this text inside its CourseNum IN filter.
                                dispString = dispString + subNode.InnerText + ",";
                            }
                        }
                        break;
                }
            }
            // When there is no CourseNums child this stays empty, and GetClassNameDisplayText then
            // returns an empty string.
            cNode.DisplayText = dispString;
        }

        // Benchmark and standard types share one child parser, which copies whichever ID elements
        // are present onto the node.
        if (cNode.Type == "<<Benchmark>>" | cNode.Type == "<<Benchmark Result>>" | cNode.Type == "<<Benchmark Comment>>")
        {
            ProcessStdBenchmarkNode(cNode, node);
        }

        if (cNode.Type == "<<Standard>>" | cNode.Type == "<<Standard Result>>" | cNode.Type == "<<Standard Comment>>")
        {
            ProcessStdBenchmarkNode(cNode, node);
        }

        // Only the two test types carry a TestID; ProcessTestNode reads it and GetTestNameString
        // later uses it.
        if (cNode.Type == "<<Test Name>>" || cNode.Type == "<<Test Score>>")
        {
            ProcessTestNode(cNode, node);
        }

        // The node is appended even when its Type matched none of the cases above, so plain text
        // and box elements are also kept in layout order.
        arrStuInfo.Add(cNode);
    }

    /// <summary>
    /// Walks the children in order, and every child writes TestID. The value left at the end
    /// therefore comes from the last child: its text if that child is a TestID element, otherwise
    /// "0".
    /// </summary>
    protected void ProcessTestNode(SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode subNode in xn.ChildNodes)
        {
            if (subNode.Name == "TestID")
            {
                cn.TestID = subNode.InnerText;
            }
            else
            {
                cn.TestID = "0";
            }
        }
    }

    /// <summary>
    /// Copies the standard and benchmark ID children onto the node as text. Later children with the
    /// same name overwrite earlier ones.
    /// </summary>
    protected void ProcessStdBenchmarkNode(SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode subNode in xn.ChildNodes)
        {
            switch (subNode.Name)
            {
                case "SubjectAreaID":
                    cn.SubjectAreaID = subNode.InnerText;
                    break;
                case "StandardID":
                    cn.StandardID = subNode.InnerText;
                    break;
                case "BenchmarkGroupID":
                    cn.BenchmarkGroupID = subNode.InnerText;
                    break;
                case "BenchmarkID":
                    cn.BenchmarkID = subNode.InnerText;
                    break;
                case "BenchmarkInstanceID":
                    cn.BenchmarkInstanceID = subNode.InnerText;
                    break;
                case "Term":
                    cn.Term = subNode.InnerText;
                    break;
                case "Style":
                    cn.StdBenchStyle = subNode.InnerText;
                    break;
                case "StandardInstanceID":
                    cn.StandardInstanceID = subNode.InnerText;
                    break;
                // Any child name not listed is stored as DisplayText, and each later unlisted
                // child replaces the one before.
                default:
                    cn.DisplayText = subNode.Name;
                    break;
            }
        }
    }

    /// <summary>
    /// Adds one ContactTypes to arrContactTypes per call and one ContactNodes to arrContacts for
    /// each child of ContactItems. Each item takes the group and type that cn holds at the moment
    /// ContactItems is reached. ContactGroupID and ContactType must therefore come before
    /// ContactItems in the XML, or the items keep default values.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        ContactNodes cn = new ContactNodes();
        ContactTypes ct = new ContactTypes();

        foreach (XmlNode nod in node.ChildNodes)
        {
            switch (nod.Name)
            {
                case "ContactGroupID":
                    // Both objects parse the same text separately; Int16 parsing throws on
                    // non-numeric or out-of-range text.
                    cn.GroupID = Convert.ToInt16(nod.InnerText);
                    ct.GroupID = Convert.ToInt16(nod.InnerText);
                    break;
                case "ContactType":
                    cn.Type = Convert.ToInt16(nod.InnerText);
                    ct.Type = Convert.ToInt16(nod.InnerText);
                    break;
                case "ContactItems":
                    foreach (XmlNode subnod in nod.ChildNodes)
                    {
                        // The fresh instance is replaced at once by the one
                        // ProcessContactChildeNodes builds.
                        ContactNodes cni = new ContactNodes();
                        cni = ProcessContactChildeNodes(subnod);
                        cni.GroupID = cn.GroupID;
                        cni.Type = cn.Type;
                        arrContacts.Add(cni);
                    }
                    break;
            }
        }
        arrContactTypes.Add(ct);
    }

    /// <summary>
    /// Builds a positioned contact layout item from the element's attributes, using the same
    /// geometry and font rules as ProcessSnBInfoNodes.
    /// </summary>
    protected ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        ContactNodes cni = new ContactNodes();
        foreach (XmlAttribute att in xmlNode.Attributes)
        {
            switch (att.Name)
            {
                case "type":
                    // A TXT item takes its display text from the element's first child node, so
                    // such an element needs at least one child.
                    if (att.Value == "TXT")
                    {
                        XmlNode xn = xmlNode.FirstChild;
                        cni.DisplayText = xn.InnerText;
                    }
                    // TXT, LINE and BOX keep their value as the type description, and any other
                    // value is cut down by GetContactTypeValue.
                    if (att.Value != "TXT" & att.Value != "LINE" & att.Value != "BOX")
                    {
                        cni.TypeDescription = GetContactTypeValue(att.Value);
                    }
                    else
                    {
                        cni.TypeDescription = att.Value;
                    }
                    break;
                case "top":
                    cni.Top = Convert.ToDouble(att.Value);
                    break;
                case "left":
                    cni.Left = Convert.ToDouble(att.Value);
                    break;
                case "height":
                    cni.Height = Convert.ToDouble(att.Value);
                    break;
                case "width":
                    cni.Width = Convert.ToDouble(att.Value);
                    break;
                case "fontAlignment":
                    cni.FontAlignment = att.Value;
                    break;
                case "frame":
                    cni.Frame = att.Value;
                    break;
                case "fontFamily":
                    cni.FontFamily = att.Value;
                    break;
                case "fontPtSize":
                    cni.FontPtSize = Convert.ToInt16(att.Value);
                    break;
                case "fontStyleBold":
                    cni.FontStyleBold = att.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    cni.FontStyleItalic = att.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    cni.FontStyleUnderline = att.Value == "N" ? false : true;
                    break;
            }
        }
        return cni;
    }

    /// <summary>
    /// Returns the trimmed text before the first '(' so that, for example, "Email (2)" gives
    /// "Email". A value with no '(' is returned whole, trimmed.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        string[] cArr = cv.Split('(');
        return cArr[0].Trim();
    }

    /// <summary>
    /// Builds and runs one query that returns a row per student and mailing contact for the current
    /// building, narrowed and ordered by GetSQLFilter. Its column aliases are the names
    /// GetDisplayString looks up.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        string cSql = "";
        string tableStudents, tableKindergartenGroups, tableHomeroom, tableLanguagesNces, tableLanguagesIso, tableStuContactRefOther;
        string tableLunch, tableStuContactRef, tableContacts, aorB;
        string SQLFilter = "";
        string OrderBy = "";
        string iand = "";
        string l_iso_Sql = "";

        // Year-specific table names come from SqlTableDefinitions, while the lookup and contact
        // tables use fixed names.
        tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        tableKindergartenGroups = "static_kindergartengroups";
        tableHomeroom = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        tableLanguagesNces = "static_languages_nces";
        tableLanguagesIso = "static_languages_iso";
        tableStuContactRefOther = "StuContactRefOther";
        tableLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        tableStuContactRef = "StuContactRef";
        tableContacts = "Contacts";
        // SQLFilter starts with "AND", so it is appended straight after the building condition,
        // and OrderBy goes last.
        GetSQLFilter(out SQLFilter, out OrderBy);

        // Both branches alias the language table as s3 and its columns as PriL_Num and PriL_Txt,
        // so the rest of the query is the same for either code set. Only the join key and source
        // columns change with the licensed state.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            l_iso_Sql = " LEFT JOIN " + tableLanguagesIso + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
            iand = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
        }
        else
        {
            l_iso_Sql = " LEFT JOIN " + tableLanguagesNces + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
            iand = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
        }

        // Subquery listing each student's contacts that have IsIncludeInMailings, RecordType and
        // IsUsed all equal to 1. It is LEFT JOINed as scr, so a student with three such contacts
        // yields three rows, and one with none yields one row with NULL contact columns.
        aorB = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + tableStudents + " s2 JOIN " + tableStuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + tableContacts + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The state ID column name is chosen from the specs held in the session, so the session
        // must contain "Specs".
        string strStateID = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"]);

        // Grade 0 shows the kindergarten group description instead of the number. Middle and
        // suffix names use IFNULL so a missing part gives an empty string rather than a NULL name.
        // Each ethnicity code maps 2 to 'Y', 1 to 'N' and anything else to '', and lunch status
        // maps P, R and F, with every other value shown as 'Paid'. The zero and SPACE(40) columns
        // are fixed placeholder values.
        cSql = "SELECT scr.FamRefNum , scr.FamilyNumber , s.StuRefNum , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
               "s.BuildingNumber AS Building , s.BusNumber AS Bus , s.LockerNumber as Locker , s.LockerCombination AS Combination, s.Grade , " +
               "CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
               "CONCAT(s.LastName, ', ', s.FirstName) AS LFName , " +
               "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName , " +
               "CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName , " +
               "scro.MarssAlternateID AS ID , s.StudentID AS StudentID , s.ResidentStatus AS ResidentStatus , s.Gender AS Sex , " +
               "s.SocialSecurityNumber AS SSN , s.Transported AS Transported ," + strStateID + " AS StateID, s.Race AS Ethnicity , s.County , " +
               "s.ResidentDistrict AS ResidentDist , t.Teacher AS Advisor , t.Email AS AdvisorEmail , s.IsMember " + iand + ", " +
               "scro.Comments AS Comment , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , " +
               "DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate , scro.BirthCountry AS BirthCountry , scro.Birthplace AS Birthplace , " +
               "DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist , DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch , " +
               "scro.LastSchoolAttended AS LastSchAttend , " +
               "(CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd , " +
               "(CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian , " +
               "(CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black , " +
               "(CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl , " +
               "(CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp , " +
               "(CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White , " +
               "(CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus , " +
               "scr.FirstName AS ContactFirstName , scr.LastName AS ContactLastName , CONCAT(scr.LastName, ', ', scr.FirstName) AS ContactName , " +
               "scr.Email AS ContactEmail1 , scr.Email2 AS ContactEmail2 , scr.Email3 AS ContactEmail3 , scr.Email4 AS ContactEmail4 , " +
               "scr.Email5 AS ContactEmail5 , scr.Email6 AS ContactEmail6 , scr.Email7 AS ContactEmail7 , scr.Email8 AS ContactEmail8 , " +
               "0 AS ContactEmailSent , SPACE(40) AS ContactReason , 0 AS StudentEmailSent , SPACE(40) AS StudentReason , s.PhotoFilePath " +
               "FROM " + tableStudents + " s " +
               "LEFT JOIN " + tableHomeroom + " t ON s.Homeroom = t.TeacherNumber " + l_iso_Sql +
               "LEFT JOIN " + tableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum " +
               "LEFT JOIN " + tableKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
               "LEFT JOIN " + tableLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
               "LEFT JOIN (" + aorB + ") scr ON s.StuRefNum = scr.StuRefNum " +
               "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + SQLFilter + OrderBy;

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(cSql);
    }

    /// <summary>
    /// Reduces a value to the digits of a 64-bit integer or the SQL literal NULL. Surrounding
    /// spaces are accepted, so " 42" gives "42", while "4a" or "" give "NULL". In SQL a BETWEEN or
    /// IN test against NULL matches no rows.
    /// </summary>
    protected string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// Reads the rbl_select choice from cph. "S" filters by student ID range, "R" by a listed set
    /// of students, "G" by grade range and "A" by homeroom range. Any other value leaves both
    /// outputs empty, so the query returns every student in the building in no set order.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        string rblu = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        SQLFilter = "";
        OrderBy = "";

        switch (rblu)
        {
            case "S":
                // Both branches of the conditional yield the trimmed text, so an empty box becomes
                // "" and then "NULL" in SqlNumber.
                string txt_student_from = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                string txt_student_to = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();
                SQLFilter = "AND s.StudentID BETWEEN " + SqlNumber(txt_student_from) + " AND " + SqlNumber(txt_student_to) + " ";
                // Apostrophes are removed from last names only for sorting, so a name spelled
                // O'Brien sorts as OBrien.
                OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                string lb_selected_student = "";
                string inc_students = "";
                ListBox lbx_selected_student = (ListBox)cph.FindControl("lbox_student_sub");
                if (lbx_selected_student.Items.Count > 0)
                {
                    for (int i = 0; i < lbx_selected_student.Items.Count; i++)
                    {
                        // Each list item's value goes through SqlNumber before it joins the
                        // comma-separated list.
                        lb_selected_student = SqlNumber(lbx_selected_student.Items[i].Value);
                        inc_students = inc_students + lb_selected_student + ",";
                    }
                }
                // Drops the trailing comma, so "12,15," becomes "12,15".
                inc_students = inc_students.Substring(0, inc_students.Length - 1);
                SQLFilter = "AND s.StudentID IN (" + inc_students + ") ";
                // FIND_IN_SET orders the rows by each ID's position in the list, so printing
                // follows the order of the list box.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + inc_students + "');";
                break;
            case "G":
                string ddl_grade_from = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                string ddl_grade_to = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
                // Kindergarten choices start with "K", and the second character is taken as the
                // kindergarten group, so "K3" gives group 3.
                if (ddl_grade_from.Contains("K") && ddl_grade_to.Contains("K"))
                {
                    string started_kinder = SqlNumber(ddl_grade_from.Substring(1, 1));
                    string ended_kinder = SqlNumber(ddl_grade_to.Substring(1, 1));

                    // A nonzero start with an end of group 0 selects group 0 together with groups
                    // from the start through 6. For example, K3 to K0 gives KindergartenGroup 0 or
                    // 3 to 6, with Grade 0.
                    if (started_kinder != "0" && ended_kinder == "0")
                    {
                        SQLFilter = SQLFilter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + started_kinder + " AND 6) AND s.Grade = 0 ";

                    }
                    else
                    {
                        // Otherwise the groups are a plain range, so K1 to K4 gives groups 1 to 4
                        // at Grade 0.
                        SQLFilter = SQLFilter + "AND s.KindergartenGroup BETWEEN " + started_kinder + " AND " + ended_kinder + " AND s.Grade = 0 ";

                    }
                }
                else if (ddl_grade_from.Contains("K") && !ddl_grade_to.Contains("K"))
                {
                    string started_kinder = SqlNumber(ddl_grade_from.Substring(1, 1));
                    if (started_kinder != "0")
                    {
                        SQLFilter = SQLFilter + "AND (((s.KindergartenGroup BETWEEN " + started_kinder + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(ddl_grade_to) + ")) ";

                    }
                    else
                    {
                        // A start of group 0 keeps only group 0 among kindergarten rows, then adds
                        // grades 1 through the end grade.
                        SQLFilter = SQLFilter + "AND ((s.KindergartenGroup = " + started_kinder + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(ddl_grade_to) + ")) ";

                    }
                }
                else
                {
                    // Both ends are parsed as numbers, so a value SqlNumber cannot parse becomes
                    // NULL and matches nothing.
                    SQLFilter = SQLFilter + "AND s.Grade BETWEEN " + SqlNumber(ddl_grade_from) + " AND " + SqlNumber(ddl_grade_to) + " ";
                }

                OrderBy = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                string txt_advisor_from = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                string txt_advisor_to = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();
                SQLFilter = "AND s.Homeroom BETWEEN " + SqlNumber(txt_advisor_from) + " AND " + SqlNumber(txt_advisor_to) + " ";
                OrderBy = " ORDER BY t.Teacher, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
    }

    /// <summary>
    /// Maps a layout node's Type to the text printed for the student in _stuRefNum. Fixed student
    /// fields are read from _dtStudents through GetDisplayString, while the other types call their
    /// own lookups. A type not listed is printed in parentheses, so "&lt;&lt;Foo&gt;&gt;" prints
    /// "(&lt;&lt;Foo&gt;&gt;)".
    /// </summary>
    protected string GetDisplayText(SnBReportNodes stunode)
    {
        string dst = "", cf = stunode.Type;
        int cfNum = 0;
        // "<<Custom Field 7>>" is stripped to "7", giving cfNum 7, and then renamed so it reaches
        // the single custom field case below.
        if (cf.IndexOf("<<Custom Field ") == 0)
        {
            cf = cf.Replace("<<Custom Field ", "");
            cf = cf.Replace(">>", "");
            try
            {
                cfNum = Convert.ToInt32(cf);
            }
            catch (Exception ex)
            {
                // When the number does not parse, a client alert is registered, cfNum stays 0 and
                // processing continues.
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            cf = "<<Custom Field>>";
        }
        dst = "";
        switch (cf)
        {
            case "<<Current Date>>":
                dst = DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                dst = PrireTia.Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                dst = GetDisplayString("StudentID");
                break;
            case "<<Name (L,F)>>":
                dst = GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                dst = GetDisplayString("LFMName");
                break;
            case "<<Legal Name>>":
                // The legal name prints as empty when the current user's SensitivePriv equals 3.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
                {
                    dst = GetDisplayString("LegalName");
                }
                else
                {
                    dst = "";
                }
                break;
            case "<<Grade>>":
                dst = GetDisplayString("GradeName");
                break;
            case "<<Sex>>":
                dst = GetDisplayString("Sex");
                break;
            case "<<Locker>>":
                dst = GetDisplayString("Locker");
                break;
            case "<<Bus #>>":
                dst = GetDisplayString("Bus");
                break;
            case "<<Birth Date>>":
                dst = GetDisplayString("BirthDate");
                break;
            case "<<Soc Sec #>>":
                dst = GetDisplayString("SSN");
                break;
            case "<<State ID>>":
                dst = GetDisplayString("StateID");
                break;
            case "<<Building #>>":
                dst = GetDisplayString("Building");
                break;
            case "<<Resident Dist>>":
                // For the IA state the value comes from GetIowaEnrollmentHistory instead of the
                // master student table; County below follows the same rule.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    dst = GetIowaEnrollmentHistory("ResidentDistrict");
                }
                else
                {
                    dst = GetDisplayString("ResidentDist");
                }
                break;
            case "<<Height>>":
                dst = GetHealthDisplayString("Height");
                break;
            case "<<Weight>>":
                dst = GetHealthDisplayString("Weight");
                break;
            case "<<Advisor>>":
                dst = GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                dst = GetDisplayString("AdvisorEmail");
                break;
            case "<<County>>":
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    dst = GetIowaEnrollmentHistory("ResidentCounty");
                }
                else
                {
                    dst = GetDisplayString("County");
                }
                break;
            // All six benchmark and standard types call GetStdBenValue with the node, which
            // carries the IDs that ProcessStdBenchmarkNode copied.
            case "<<Benchmark>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Result>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Comment>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Standard>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Standard Result>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Standard Comment>>":
                dst = GetStdBenValue(stunode);
                break;
            case "<<Course Name>>":
                dst = GetClassNameDisplayText(stunode);
                break;
            // Teacher, grade and comment share GetClassGradeDisplayText; only the course name uses
            // GetClassNameDisplayText.
            case "<<Course Teacher>>":
                dst = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Grade>>":
                dst = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Comment>>":
                dst = GetClassGradeDisplayText(stunode);
                break;
            case "<<Attendance>>":
                dst = GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                break;
            case "<<Custom Field>>":
                dst = GetCustomField(cfNum);
                break;
            case "<<Test Name>>":
                dst = GetTestNameString(stunode);
                break;
            case "<<Test Score>>":
                dst = GetTestNameString(stunode);
                break;
            case "<<Siblings>>":
                dst = GetSiblings();
                break;
            default:
                dst = ("(" + cf + ")");
                break;
        }
        return dst;
    }

    /// <summary>
    /// Turns the attendance choices into a row name and a term column, then reads that cell from
    /// _dtAttendance for the current student. For example, Absent with Exc in Q2 reads column
    /// "Qtr2" of the row named "Abs Ex". Present ignores the excused choice, and an unlisted choice
    /// leaves the row name empty.
    /// </summary>
    protected string GetAttendanceField(string abschc, string excchc, string term)
    {
        string dst = "", t = "", abs = "";

        switch (abschc)
        {
            case "Absent":
                switch (excchc)
                {
                    case "Exc":
                        abs = "Abs Ex";
                        break;
                    case "Unex":
                        abs = "Abs Un";
                        break;
                    case "Both":
                        abs = "AbsTtl";
                        break;
                }
                break;
            case "Tardy":
                switch (excchc)
                {
                    case "Exc":
                        abs = "Tdy Ex";
                        break;
                    case "Unex":
                        abs = "Tdy Un";
                        break;
                    case "Both":
                        abs = "TdyTot";
                        break;
                }
                break;
            case "Present":
                abs = "Present";
                break;
        }

        switch (term)
        {
            case "S1":
                t = "Sem1";
                break;
            case "S2":
                t = "Sem2";
                break;
            case "Q1":
                t = "Qtr1";
                break;
            case "Q2":
                t = "Qtr2";
                break;
            case "Q3":
                t = "Qtr3";
                break;
            case "Q4":
                t = "Qtr4";
                break;
            case "T1":
                t = "Tri1";
                break;
            case "T2":
                t = "Tri2";
                break;
            case "T3":
                t = "Tri3";
                break;
            case "H1":
                t = "Hex1";
                break;
            case "H2":
                t = "Hex2";
                break;
            case "H3":
                t = "Hex3";
                break;
            case "H4":
                t = "Hex4";
                break;
            case "H5":
                t = "Hex5";
                break;
            case "H6":
                t = "Hex6";
                break;
            case "Smr":
                t = "Summer";
                break;
            case "Yr":
                t = "Total";
                break;
        }

        // When several rows match, the loop keeps the value from the last one, and no match
        // returns an empty string.
        DataView cDataView = new DataView(_dtAttendance);
        cDataView.RowFilter = "StuRefNum=" + _stuRefNum + " AND RowName='" + abs + "'";
        if (cDataView.Count > 0)
        {
            foreach (DataRowView drwv in cDataView)
            {
                dst = drwv.Row[t].ToString();
            }
        }
        return dst;
    }

    /// <summary>
    /// Loads the building's custom field table into _dsCustomStuData on the first call and reuses
    /// it afterwards. It then scans every row for the current student and the requested field
    /// number; the last match wins, and no match gives an empty string.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string dst = "";
        if (_dsCustomStuData.Tables.Count == 0)
        {
            string cfa = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            string cfa1 = "SELECT * FROM " + cfa + ";";
            string[] dt = { cfa };
            string[] q = { cfa1 };
            _dsCustomStuData = TelmeLio.DataAccess.RunSqlQuerywithDataSet(q, dt);
        }

        foreach (DataRow dr in _dsCustomStuData.Tables[0].Rows)
        {
            // CustomFieldNum is converted with Convert.ToInt32, so a non-numeric value in that
            // column throws here.
            if (dr["StuRefNum"].ToString() == _stuRefNum && Convert.ToInt32(dr["CustomFieldNum"]) == fieldNum)
            {
                dst = dr["DataField"].ToString();
            }
        }

        return dst;
    }

    /// <summary>
    /// Finds students who share a family record with the current student in _dsContacts and lists
    /// their names with grades, one per line.
    /// </summary>
    protected string GetSiblings()
    {
        string dst = "";
        string sRef = "";
        ArrayList FamRefs = new ArrayList();
        ArrayList SibRefs = new ArrayList();

        //Get the FamRefs for the current StuRefNum
        foreach (DataRow rF in _dsContacts.Tables[0].Rows)
        {
            // sRef only skips a FamRefNum equal to the one just added, so a repeated family number
            // that is not next to its twin can be listed twice. The sibling check below removes
            // the resulting duplicate students.
            if (rF["StuRefNum"].ToString() == _stuRefNum && rF["RecordType"].ToString() == "1" && rF["FamRefNum"].ToString() != sRef)
            {
                sRef = rF["FamRefNum"].ToString();
                FamRefs.Add(sRef);
            }
        }
        //Now get the StuRefNums of the siblings
        foreach (string refValue in FamRefs)
        {
            foreach (DataRow rF3 in _dsContacts.Tables[0].Rows)
            {
                // Only RecordType 1 rows count, and the current student is excluded.
                if (refValue == rF3["FamRefNum"].ToString() && rF3["RecordType"].ToString() == "1" && rF3["StuRefNum"].ToString() != _stuRefNum)
                {
                    if (SibRefs.Count == 0)
                    {
                        SibRefs.Add(rF3["StuRefNum"].ToString());
                    }
                    else
                    {
                        // A linear search keeps each sibling StuRefNum only once.
                        bool bottom = false;
                        foreach (string refValue2 in SibRefs)
                        {
                            if (refValue2 == rF3["StuRefNum"].ToString())
                            {
                                bottom = true;
                            }
                        }
                        if (!bottom)
                        {
                            SibRefs.Add(rF3["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }

        // Loads the year's student names and lunch rows once. Tables[0] holds students and
        // Tables[1] holds lunch, in the order of the query array.
        if (_dsSiblings.Tables.Count == 0)
        {
            string sa = SqlTableDefinitions.GetAYearTablename("Students");
            string sa1 = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string sa2 = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + sa + ";";
            string sa3 = "Select StuRefNum, LunchStatus From " + sa1 + ";";

            string[] dt = { sa, sa1 };
            string[] q = { sa2, sa3 };
            _dsSiblings = TelmeLio.DataAccess.RunSqlQuerywithDataSet(q, dt);
        }

        foreach (string refValue2 in SibRefs)
        {
            Boolean showSib = true;
            // A sibling is hidden when any of its lunch rows has LunchStatus "A".
            foreach (DataRow rLn in _dsSiblings.Tables[1].Rows)
            {
                if (rLn["StuRefNum"].ToString() == refValue2 && rLn["LunchStatus"].ToString() == "A")
                {
                    showSib = false;
                }
            }

            foreach (DataRow rDt in _dsSiblings.Tables[0].Rows)
            {
                // Student rows with Grade "98" are skipped.
                if (rDt["StuRefNum"].ToString() == refValue2 && rDt["Grade"].ToString() != "98")
                {
                    if (showSib)
                    {
                        dst = dst + rDt["LastName"].ToString() + ", " + rDt["FirstName"].ToString();
                        if (!string.IsNullOrEmpty(rDt["MiddleName"].ToString()))
                        {
                            dst = dst + " " + rDt["MiddleName"].ToString();
                        }
                        if (!string.IsNullOrEmpty(rDt["SuffixName"].ToString()))
                        {
                            dst = dst + " " + rDt["SuffixName"].ToString();
                        }
                        // Each sibling becomes "Last, First Middle Suffix (Grade)" followed by a
                        // newline, with empty middle or suffix parts left out. For example, two
                        // siblings give "Doe, Sam (4)\nDoe, Ann J (7)\n" before the final newline
                        // is removed.
                        dst = dst + " (" + rDt["Grade"].ToString() + ")\n";
                    }
                }
            }
        }

        //remove the last line break
        if (dst.Length > 0)
        {
            dst = dst.Remove(dst.Length - 1, 1);
        }
        return dst;
    }

    /// <summary>
    /// Returns one column of the master student table for _stuRefNum, and nType must be one of that
    /// query's column aliases. The master query can give several rows per student, one per mailing
    /// contact, and the loop keeps the last row's value. A null _stuRefNum or no matching row gives
    /// an empty string.
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string dst = "";
        if (_stuRefNum != null)
        {
            DataView cDataView = new DataView(_dtStudents);
            cDataView.RowFilter = "StuRefNum=" + _stuRefNum;
            if (cDataView.Count > 0)
            {
                foreach (DataRowView drwv in cDataView)
                {
                    dst = drwv.Row[nType].ToString();
                }
            }
        }

        return dst;
    }

    /// <summary>
    /// For "&lt;&lt;Test Name&gt;&gt;" it returns the TestName of the node's TestID. For any other
    /// type it returns the Score of the student's first matching test score, ordered by test name
    /// and then date, which is the earliest dated score. Either query returns an empty string when
    /// no row is found.
    /// </summary>
    protected string GetTestNameString(SnBReportNodes node)
    {
        string strCf = node.Type;
        string testname = "";
        string tableTestCodes = "Static_TestCodes";
        string tableTestScores = "TestScores";
        string tableTestCodes2 = "Static_TestCodes";
        string tableResultTypes = "static_standards_resulttypes";
        string tableTestCategories = "static_test_categories";

        if (strCf.Equals("<<Test Name>>"))
        {
            DataTable thisTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TestID, CategoryNumber, TestName, TestGroup FROM " + tableTestCodes + " WHERE TestID = '" + node.TestID + "';");
            if (thisTable.Rows.Count > 0)
            {
                testname = thisTable.Rows[0]["TestName"].ToString();
            }
            else
            {
                testname = "";
            }
        }
        else
        {
            // Runs a query on every call; nothing is cached between fields or students.
            DataTable newTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.CategoryNumber , z.CategoryName , z.RecordType , t.TestName , (CASE WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y') WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') ELSE DATE_FORMAT(s.Date, '%Y') END) AS Date , s.AutoSequenceID AS SequenceID , s.TestID , s.StuRefNum , s.Grade , s.Score , s.Result AS ResultNumber , u.ResultType , s.Percentile , s.Proficiency , s.TestScoresComment AS Comment FROM " + tableTestScores + " s JOIN " + tableTestCodes2 + " t ON s.TestID = t.TestID LEFT JOIN " + tableTestCategories + " z ON t.CategoryNumber = z.CategoryNumber LEFT JOIN " + tableResultTypes + " u ON s.Result = u.ResultNumber WHERE s.StuRefNum = " + _stuRefNum + " AND s.TestID = " + node.TestID + " ORDER BY t.TestName,s.Date;");
            if (newTable.Rows.Count > 0)
            {
                testname = newTable.Rows[0]["Score"].ToString();
            }
            else
            {
                testname = "";
            }
        }
        return testname;
    }

    /// <summary>
    /// Reads the student's most recent HealthHistory row with RecordType 5, taking FieldA for
    /// Height and FieldB for Weight. Any other nType, or no row, gives an empty string. A new query
    /// runs on each call.
    /// </summary>
    protected string GetHealthDisplayString(string nType)
    {
        string dst = "";
        string tableHealthHistory = "HealthHistory";
        DataTable cTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableHealthHistory + " WHERE StuRefNum = " + _stuRefNum + " AND RecordType=5 ORDER BY Date DESC LIMIT 1;");
        if (cTable.Rows.Count > 0)
        {
            if (nType.Equals("Height"))
            {
                dst = cTable.Rows[0]["FieldA"].ToString();
            }
            else if (nType.Equals("Weight"))
            {
                dst = cTable.Rows[0]["FieldB"].ToString();
            }
            else
            {
                dst = "";
            }
        }
        return dst;
    }

    /// <summary>
    /// Filters dt_course_info to the node's course numbers for the current student, sorted by
    /// CourseNum descending, and returns the CourseName of the first row, which has the highest
    /// matching course number. The filter and sort are set on the table's DefaultView, so they stay
    /// in effect for any later use of that view.
    /// </summary>
    protected string GetClassNameDisplayText(SnBReportNodes node)
    {
        string dst = "";
        // An empty or blank course list returns at once, before any filter is built.
        if (node.DisplayText.Trim() == "")
            return dst;
        dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum;
        dt_course_info.DefaultView.Sort = "CourseNum DESC";
        DataTable dtClassInfo = dt_course_info.DefaultView.ToTable();
        if (dtClassInfo.Rows.Count > 0)
        {
            dst = dtClassInfo.Rows[0]["CourseName"].ToString();
        }
        return dst;
    }
}
