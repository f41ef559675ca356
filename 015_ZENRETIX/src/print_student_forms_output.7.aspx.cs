/*
 * Builds the data behind printed student forms: it fills contact records from a contacts DataSet,
 * narrows the student table to those whose absence, tardy or combined attendance counts pass
 * configured filters, works out how many copies of a contact block fit in a form box, and loads
 * images for the PDF. ReProcessStudentDataTable drives the filtering. For each enabled flag it
 * gets a student's attendance rows and tallies them per period with the matching count method,
 * using that filter's excused choice. It then asks FilterStudent, which relies on
 * ComparePerAttValues, whether the tally passes. Reference numbers that pass are collected once in
 * arrStudentsToPrint, and _dtStudents is replaced by a copy holding only those rows, so LoadImage
 * and any later reader see the filtered table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Collections;
using System.Xml.Serialization;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using VelleLor;

public partial class print_student_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the student being rendered. LoadImage uses it to find that student's
    /// photo path in _dtStudents, and skips the photo lookup entirely while it is null.
    /// </summary>
    private string _stuRefNum = null;
    /// <summary>
    /// These three flags switch on the absence, tardy and combined filters in
    /// ReProcessStudentDataTable. Each set flag adds its own passing students to the same print
    /// list, so a student who passes any enabled filter is printed.
    /// </summary>
    private bool _isAbsence = false;
    private bool _isTardy = false;
    private bool _isAbsTardy = false;
    // Define collections.
    ArrayList arrLines = new ArrayList();
    ArrayList arrRectangles = new ArrayList();
    ArrayList arrText = new ArrayList();
    ArrayList arrStuInfo = new ArrayList();
    /// <summary>
    /// Holds ContactNodes layout entries. GetNumberAllowedContactsInBox scans it for the BOX entry
    /// and the field entries that share a type and group id.
    /// </summary>
    ArrayList arrContacts = new ArrayList();
    ArrayList arrContactTypes = new ArrayList();
    /// <summary>
    /// Reference numbers of students that passed at least one enabled filter, in the order first
    /// found and without repeats. ReProcessStudentDataTable appends to it without clearing it, so
    /// any entries already present also stay in the printed set.
    /// </summary>
    ArrayList arrStudentsToPrint = new ArrayList();

    // Define datatables;
    DataTable _dtStudents = new DataTable();

    // Define datatables and datasets.
    DataSet _dsContacts = new DataSet();
    DataSet _dsHealth = new DataSet();
    DataSet _dsCustomStuData = new DataSet();
    DataSet _dsHealthCustomstuData = new DataSet();
    DataSet _dsSiblings = new DataSet();
    /// <summary>
    /// Table index 3 of this DataSet holds the day-number to date rows read by GetDetailDayText.
    /// </summary>
    DataSet _dsAttendance = new DataSet();
    DataSet _dsIowaEnrollmentHistory = new DataSet();
    ArrayList arrMailingLabel = new ArrayList();

    /// <summary>
    /// Filter settings for each count. ExcusedChoice picks which codes are tallied. SumType,
    /// PeriodsToCheck, LessGreaterChoice and LessGreaterValue pick what is compared and how.
    /// </summary>
    PeriodAttendanceNode _absences = new PeriodAttendanceNode();
    PeriodAttendanceNode _tardies = new PeriodAttendanceNode();
    PeriodAttendanceNode _absTardies = new PeriodAttendanceNode();
    // Load Student Contact Data.
    protected StudentContactData LoadStuContactData(StudentContactData scd)
    {
        // Table index 1 of _dsContacts holds the contact rows. Only the first row whose FamRefNum
        // matches is used, because the loop breaks after filling the record.
        foreach (DataRow dr1 in _dsContacts.Tables[1].Rows)
        {
            if (dr1["FamRefNum"].ToString() == scd.FamRefNum)
            {
                // A non-empty title becomes a prefix, so the name reads title, first, last with
                // single spaces. Without a title only first and last name are joined.
                if (dr1["Title"].ToString().Length > 0)
                {
                    scd.Name = dr1["Title"].ToString() + " " + dr1["FirstName"].ToString() + " " + dr1["LastName"].ToString();
                }
                else
                {
                    scd.Name = dr1["FirstName"].ToString() + " " + dr1["LastName"].ToString();
                }
                scd.Address = dr1["Address"].ToString();
                scd.Address2 = dr1["Address2"].ToString();               
                scd.City = dr1["City"].ToString();
                scd.State = dr1["State"].ToString();
                scd.Zip = dr1["Zip"].ToString();
                // CitStaZip always inserts the comma and space, even when parts are empty. An
                // all-empty row therefore gives a comma followed by two spaces.
                scd.CitStaZip = dr1["City"].ToString() + ", " + dr1["State"].ToString() + " " + dr1["Zip"].ToString();
                scd.Email = dr1["Email"].ToString();
                // Email2 to Email8 are appended in order, and a separator goes in only when
                // something is already there. For example, Email empty and Email2 "x" gives "x",
                // while Email "a", Email2 empty and Email3 "b" gives "a, b".
                if (dr1["Email2"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email2"].ToString();
                }
                if (dr1["Email3"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email3"].ToString();
                }
                if (dr1["Email4"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email4"].ToString();
                }
                if (dr1["Email5"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email5"].ToString();
                }
                if (dr1["Email6"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email6"].ToString();
                }
                if (dr1["Email7"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email7"].ToString();
                }
                if (dr1["Email8"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr1["Email8"].ToString();
                }
                // The stored parent password goes through AESEncryption.DecryptPassword with the
                // application's AES id only when it is non-empty. An empty stored value leaves
                // Password as an empty string.
                string parPasswordEncrypt = dr1["ParentPassword"].ToString();
                string parPassword = "";
                if (parPasswordEncrypt != "")
                {
                    parPassword = AESEncryption.DecryptPassword(parPasswordEncrypt, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIXWebApplication));
                }
                scd.Username = dr1["UserName"].ToString();
                scd.Password = parPassword;
                break;
            }
        }
        // Table index 3 holds phone rows. Unlike the contact row above, every row for the family
        // is processed here, with no break.
        foreach (DataRow dr1 in _dsContacts.Tables[3].Rows)
        {
            if (dr1["FamRefNum"].ToString() == scd.FamRefNum)
            {
                // The numbered slots 1 to 8 are set by the row's ID. A later row with the same ID
                // overwrites an earlier one, so the last such row wins.
                if (dr1["ID"].ToString() == "1")
                {
                    scd.PhoneID_1 = dr1["Number"].ToString();
                    scd.PhoneID_1_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "2")
                {
                    scd.PhoneID_2 = dr1["Number"].ToString();
                    scd.PhoneID_2_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "3")
                {
                    scd.PhoneID_3 = dr1["Number"].ToString();
                    scd.PhoneID_3_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "4")
                {
                    scd.PhoneID_4 = dr1["Number"].ToString();
                    scd.PhoneID_4_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "5")
                {
                    scd.PhoneID_5 = dr1["Number"].ToString();
                    scd.PhoneID_5_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "6")
                {
                    scd.PhoneID_6 = dr1["Number"].ToString();
                    scd.PhoneID_6_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "7")
                {
                    scd.PhoneID_7 = dr1["Number"].ToString();
                    scd.PhoneID_7_Desc = dr1["Description"].ToString();
                }
                else if (dr1["ID"].ToString() == "8")
                {
                    scd.PhoneID_8 = dr1["Number"].ToString();
                    scd.PhoneID_8_Desc = dr1["Description"].ToString();
                }
                // Types 10, 20, 21, 30 and 31 fill the home, two work and two cell fields. Each
                // field is set only while it is still an empty string, so the first row of each
                // type is kept and later ones are ignored.
                if (dr1["Type"].ToString() == "10")
                {
                    if (scd.HomePhone == "")
                    {
                        scd.HomePhone = dr1["Number"].ToString();
                        scd.HomePhDesc = dr1["Description"].ToString();
                    };
                }
                else if (dr1["Type"].ToString() == "20")
                {
                    if (scd.WorkPhone1 == "")
                    {
                        scd.WorkPhone1 = dr1["Number"].ToString();
                        scd.WkPh1Desc = dr1["Description"].ToString();
                    }
                }
                else if (dr1["Type"].ToString() == "21")
                {
                    if (scd.WorkPhone2 == "")
                    {
                        scd.WorkPhone2 = dr1["Number"].ToString();
                        scd.WkPh2Desc = dr1["Description"].ToString();
                    }
                }
                else if (dr1["Type"].ToString() == "30")
                {
                    if (scd.CellPhone1 == "")
                    {
                        scd.CellPhone1 = dr1["Number"].ToString();
                        scd.CellPh1Desc = dr1["Description"].ToString();
                    }
                }
                else if (dr1["Type"].ToString() == "31")
                {
                    if (scd.CellPhone2 == "")
                    {
                        scd.CellPhone2 = dr1["Number"].ToString();
                        scd.CellPh2Desc = dr1["Description"].ToString();
                    }
                }
            }
        }
        // The same object that was passed in is returned, filled in place.
        return scd;
    }

    // Get Description from ContactType number.
    protected string GetTypeDescription(int recType)
    {
        // The string "Other" is returned when no row in table index 2 carries the requested
        // ContactType.
        string retStr = "Other";
        // The loop has no break. If several rows share the type, the description from the last one
        // wins.
        foreach (DataRow dr1 in _dsContacts.Tables[2].Rows)
        {
            if (Convert.ToInt16(dr1["ContactType"]) == recType)
            {
                retStr = dr1["ContactTypeDescription"].ToString();
            }
        }

        return retStr;
    }

    // Get the date of the DayNumber.
    protected string GetDetailDayText(int day)
    {
        string retStr = "";
        foreach (DataRow dr1 in _dsAttendance.Tables[3].Rows)
        {
            if (Convert.ToInt32(dr1["DayNumber"]) == day)
            {
                // The date is formatted as an abbreviated weekday followed by a two-digit month,
                // day and year. The first row with the day number is used, and a day with no row
                // gives an empty string.
                retStr = Convert.ToDateTime(dr1["DayDate"]).ToString("ddd MM/dd/yy");
                break;
            }
        }

        return retStr;
    }

    // Reprocess the student data table.
    protected void ReProcessStudentDataTable()
    {
        // Clone copies only the schema, so the new table starts empty but has the same columns,
        // ready to take copied values.
        DataTable dtStudentsNew = new DataTable();
        dtStudentsNew = _dtStudents.Clone();
        if (_isAbsence)
        {
            // Absence pass: each student's attendance rows are tallied per period under the
            // absence filter's excused choice, then tested against that filter.
            foreach (DataRow dr1 in _dtStudents.Rows)
            {
                ArrayList arrAbs = this.GetAbsenceArray(dr1["StuRefNum"].ToString());
                PeriodSums ps = this.GetPeriodAbsencesCount(arrAbs);
                if (this.FilterStudent(ps, _absences) == true)
                {
                    // The empty-list branch and the duplicate scan together keep each reference
                    // number in arrStudentsToPrint at most once, even when it passes several
                    // filters.
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool isDuplicate = false;
                        foreach (string s in arrStudentsToPrint)
                        {
                            if (s == dr1["StuRefNum"].ToString())
                            {
                                isDuplicate = true;
                            }
                        }
                        if (isDuplicate == false)
                        {
                            arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }
        // Tardy pass. It has the same shape as the absence pass but uses the tardy rows, the tardy
        // counts and the _tardies filter.
        if (_isTardy)
        {
            foreach (DataRow dr1 in _dtStudents.Rows)
            {
                ArrayList arrTdy = this.GetTardyArray(dr1["StuRefNum"].ToString());
                PeriodSums ps = this.GetPeriodTardiesCount(arrTdy);
                if (this.FilterStudent(ps, _tardies) == true)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool isDuplicate = false;
                        foreach (string s in arrStudentsToPrint)
                        {
                            if (s == dr1["StuRefNum"].ToString())
                            {
                                isDuplicate = true;
                            }
                        }
                        if (isDuplicate == false)
                        {
                            arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }
        // Combined pass. It tallies absence-or-tardy codes and tests them against the _absTardies
        // filter.
        if (_isAbsTardy)
        {
            foreach (DataRow dr1 in _dtStudents.Rows)
            {
                ArrayList arrAbsTdy = this.GetAbsTardyArray(dr1["StuRefNum"].ToString());
                PeriodSums ps = this.GetPeriodAbsTardiesCount(arrAbsTdy);
                if (this.FilterStudent(ps, _absTardies) == true)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool isDuplicate = false;
                        foreach (string s in arrStudentsToPrint)
                        {
                            if (s == dr1["StuRefNum"].ToString())
                            {
                                isDuplicate = true;
                            }
                        }
                        if (isDuplicate == false)
                        {
                            arrStudentsToPrint.Add(dr1["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }
        // Now go through datatable, adding student only in the arraylist.
        foreach (string stu in arrStudentsToPrint)
        {
            // Rows are copied in print-list order, not in the original table order. A reference
            // number that appears in several rows copies all of them. ItemArray is used because a
            // DataRow cannot be added to a second table, but its values can.
            foreach (DataRow dr1 in _dtStudents.Rows)
            {
                if (stu == dr1["StuRefNum"].ToString())
                {
                    dtStudentsNew.Rows.Add(dr1.ItemArray);
                }
            }
        }
        
        // _dtStudents is replaced, so LoadImage and anything later see only the filtered students.
        // With an empty print list the table keeps its columns but has no rows.
        _dtStudents = new DataTable();
        _dtStudents = dtStudentsNew;
    }

    /// <summary>
    /// Decides whether one student's tallies pass a filter node. It starts from false and only a
    /// matching comparison turns it true.
    /// </summary>
    protected bool FilterStudent(PeriodSums ps, PeriodAttendanceNode pan)
    {
        bool retVal = false;
        // Check overall total.
        if (pan.SumType == "Total")
        {
            // SumType "Total" compares the overall total directly. LT and GT include equality:
            // with LessGreaterValue 3, LT passes 0 to 3 and GT passes 3 and above. Any other
            // choice string leaves the result false.
            switch (pan.LessGreaterChoice)
            {
                case "EQ":
                    if (ps.PerTotal == pan.LessGreaterValue)
                    {
                        retVal = true;
                    }
                    break;
                case "LT":
                    if (ps.PerTotal <= pan.LessGreaterValue)
                    {
                        retVal = true;
                    }
                    break;
                case "GT":
                    if (ps.PerTotal >= pan.LessGreaterValue)
                    {
                        retVal = true;
                    }
                    break;
            }
        }
        else
        {
            // Check period totals.
            switch (pan.PeriodsToCheck)
            {
                // PeriodsToCheck -1 also means the overall total, and 0 to 9 select a single
                // period. Any other number matches no case and returns false.
                case -1:
                    retVal = ComparePerAttValues(ps.PerTotal, pan);
                    break;
                case 0:
                    retVal = ComparePerAttValues(ps.Per0Count, pan);
                    break;
                case 1:
                    retVal = ComparePerAttValues(ps.Per1Count, pan);
                    break;
                case 2:
                    retVal = ComparePerAttValues(ps.Per2Count, pan);
                    break;
                case 3:
                    retVal = ComparePerAttValues(ps.Per3Count, pan);
                    break;
                case 4:
                    retVal = ComparePerAttValues(ps.Per4Count, pan);
                    break;
                case 5:
                    retVal = ComparePerAttValues(ps.Per5Count, pan);
                    break;
                case 6:
                    retVal = ComparePerAttValues(ps.Per6Count, pan);
                    break;
                case 7:
                    retVal = ComparePerAttValues(ps.Per7Count, pan);
                    break;
                case 8:
                    retVal = ComparePerAttValues(ps.Per8Count, pan);
                    break;
                case 9:
                    retVal = ComparePerAttValues(ps.Per9Count, pan);
                    break;
            }
        }

        return retVal;
    }

    // Compare a period sum against the attendance filter.
    protected bool ComparePerAttValues(double sum, PeriodAttendanceNode pan)
    {
        // Uses the same inclusive comparison as the Total branch of FilterStudent. For example,
        // sum 2 against value 2 passes EQ, LT and GT alike. An unrecognised choice gives false.
        bool retVal = false;
        switch (pan.LessGreaterChoice)
        {
            case "EQ":
                if (sum == pan.LessGreaterValue)
                {
                    retVal = true;
                }
                break;
            case "LT":
                if (sum <= pan.LessGreaterValue)
                {
                    retVal = true;
                }
                break;
            case "GT":
                if (sum >= pan.LessGreaterValue)
                {
                    retVal = true;
                }
                break;
        }

        return retVal;
    }

    // Class to hold all the totals for the periods.
    protected partial class PeriodSums {
        /// <summary>
        /// Backing fields start at zero, so a new PeriodSums represents a student with nothing
        /// counted.
        /// </summary>
        private double __Per0Count;
        private double __Per1Count;
        private double __Per2Count;
        private double __Per3Count;
        private double __Per4Count;
        private double __Per5Count;
        private double __Per6Count;
        private double __Per7Count;
        private double __Per8Count;
        private double __Per9Count;
        private double __PerTotal;

        public double Per0Count
        {
            get { return __Per0Count; }
            set { __Per0Count = value;}
        }

        public double Per1Count
        {
            get { return __Per1Count; }
            set { __Per1Count = value; }
        }

        public double Per2Count
        {
            get { return __Per2Count; }
            set { __Per2Count = value; }
        }

        public double Per3Count
        {
            get { return __Per3Count; }
            set { __Per3Count = value; }
        }

        public double Per4Count
        {
            get { return __Per4Count; }
            set { __Per4Count = value; }
        }

        public double Per5Count
        {
            get { return __Per5Count; }
            set { __Per5Count = value; }
        }
    }

    // Add in Period Tardies Count.
    protected PeriodSums GetPeriodTardiesCount(ArrayList arrTdy)
    {
        // A fresh PeriodSums is made on each call, so every student's tallies start from zero.
        PeriodSums retPs = new PeriodSums();
        foreach (PeriodAttendanceData pad in arrTdy)
        {
            // The excused choice is re-read for each row. A choice matching none of the three
            // cases leaves every tally at zero, and FilterStudent then compares those zeros, so EQ
            // 0 or LT would still pass.
            switch (_tardies.ExcusedChoice)
            {
                case "Tardy Exc/Unexc":
                    // Period 0 raises only Per0Count and is never added to PerTotal, unlike
                    // periods 1 to 9. For example, one row with P0 "TE", P2 "TU" and P5 "TE" gives
                    // Per0 1, Per2 1, Per5 1 and PerTotal 2 here.
                    if (pad.P0Code == "TE" || pad.P0Code == "TU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "TE" || pad.P1Code == "TU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "TE" || pad.P2Code == "TU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "TE" || pad.P3Code == "TU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "TE" || pad.P4Code == "TU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "TE" || pad.P5Code == "TU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "TE" || pad.P6Code == "TU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "TE" || pad.P7Code == "TU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "TE" || pad.P8Code == "TU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "TE" || pad.P9Code == "TU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only TE codes count in this case. The same row as above gives Per0 1, Per5 1 and
                // PerTotal 1.
                case "Tardy Excused":
                    if (pad.P0Code == "TE")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "TE")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "TE")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "TE")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "TE")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "TE")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "TE")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "TE")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "TE")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "TE")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only TU codes count in this case, so the same row gives just Per2 1 and PerTotal
                // 1.
                case "Tardy Unexcused":
                    if (pad.P0Code == "TU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "TU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "TU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "TU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "TU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "TU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "TU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "TU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "TU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "TU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
            }

        }

        return retPs;
    }

    // Add in Period AbsTardies Count.
    protected PeriodSums GetPeriodAbsTardiesCount(ArrayList arrAbsTardy)
    {
        PeriodSums retPs = new PeriodSums();
        foreach (PeriodAttendanceData pad in arrAbsTardy)
        {
            // Each period holds one code, so a period counts at most once per row even though four
            // codes qualify here.
            switch (_absTardies.ExcusedChoice)
            {
                // Absences and tardies both count in this case. A row with P1 "AU" and P2 "TE"
                // gives Per1 1, Per2 1 and PerTotal 2.
                case "Abs/Tdy Exc/Unexc":
                    if (pad.P0Code == "AE" || pad.P0Code == "AU" || pad.P0Code == "TE" || pad.P0Code == "TU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AE" || pad.P1Code == "AU" || pad.P1Code == "TE" || pad.P1Code == "TU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AE" || pad.P2Code == "AU" || pad.P2Code == "TE" || pad.P2Code == "TU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AE" || pad.P3Code == "AU" || pad.P3Code == "TE" || pad.P3Code == "TU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AE" || pad.P4Code == "AU" || pad.P4Code == "TE" || pad.P4Code == "TU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AE" || pad.P5Code == "AU" || pad.P5Code == "TE" || pad.P5Code == "TU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AE" || pad.P6Code == "AU" || pad.P6Code == "TE" || pad.P6Code == "TU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AE" || pad.P7Code == "AU" || pad.P7Code == "TE" || pad.P7Code == "TU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AE" || pad.P8Code == "AU" || pad.P8Code == "TE" || pad.P8Code == "TU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AE" || pad.P9Code == "AU" || pad.P9Code == "TE" || pad.P9Code == "TU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only the excused codes count in this case: AE and TE. Period 0 again stays out
                // of PerTotal.
                case "Abs/TDY Excused":
                    if (pad.P0Code == "AE" || pad.P0Code == "TE")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AE" || pad.P1Code == "TE")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AE" || pad.P2Code == "TE")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AE" || pad.P3Code == "TE")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AE" || pad.P4Code == "TE")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AE" || pad.P5Code == "TE")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AE" || pad.P6Code == "TE")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AE" || pad.P7Code == "TE")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AE" || pad.P8Code == "TE")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AE" || pad.P9Code == "TE")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only the unexcused codes count in this case: AU and TU.
                case "Abs/TDY Unexcused":
                    if (pad.P0Code == "AU" || pad.P0Code == "TU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AU" || pad.P1Code == "TU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AU" || pad.P2Code == "TU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AU" || pad.P3Code == "TU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AU" || pad.P4Code == "TU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AU" || pad.P5Code == "TU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AU" || pad.P6Code == "TU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AU" || pad.P7Code == "TU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AU" || pad.P8Code == "TU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AU" || pad.P9Code == "TU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
            }

        }

        return retPs;
    }

    // Add in Period Absences Count.
    protected PeriodSums GetPeriodAbsencesCount(ArrayList arrAbs)
    {
        PeriodSums retPs = new PeriodSums();
        foreach (PeriodAttendanceData pad in arrAbs)
        {
            // The case strings here must match the absence filter's ExcusedChoice exactly, or
            // nothing is counted.
            switch (_absences.ExcusedChoice)
            {
                case "Absent Exc/Unexc":
                    // For example, a row with P0 "AU", P1 "AU" and P3 "AE" gives Per0 1, Per1 1,
                    // Per3 1 and PerTotal 2 in this case.
                    if (pad.P0Code == "AE" || pad.P0Code == "AU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AE" || pad.P1Code == "AU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AE" || pad.P2Code == "AU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AE" || pad.P3Code == "AU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AE" || pad.P4Code == "AU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AE" || pad.P5Code == "AU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AE" || pad.P6Code == "AU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AE" || pad.P7Code == "AU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AE" || pad.P8Code == "AU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AE" || pad.P9Code == "AU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only AE counts in this case. The same row gives Per3 1 and PerTotal 1.
                case "Absent Excused":
                    if (pad.P0Code == "AE")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AE")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AE")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AE")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AE")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AE")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AE")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AE")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AE")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AE")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
                // Only AU counts in this case. The same row gives Per0 1, Per1 1 and PerTotal 1,
                // because period 0 stays out of the total.
                case "Absent Unexcused":
                    if (pad.P0Code == "AU")
                    {
                        retPs.Per0Count++;
                    }
                    if (pad.P1Code == "AU")
                    {
                        retPs.Per1Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P2Code == "AU")
                    {
                        retPs.Per2Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P3Code == "AU")
                    {
                        retPs.Per3Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P4Code == "AU")
                    {
                        retPs.Per4Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P5Code == "AU")
                    {
                        retPs.Per5Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P6Code == "AU")
                    {
                        retPs.Per6Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P7Code == "AU")
                    {
                        retPs.Per7Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P8Code == "AU")
                    {
                        retPs.Per8Count++;
                        retPs.PerTotal++;
                    }
                    if (pad.P9Code == "AU")
                    {
                        retPs.Per9Count++;
                        retPs.PerTotal++;
                    }
                    break;
            }
        }

        return retPs;
    }

    // Get the Period Summary text.
    protected string GetPeriodText(int period, PeriodSums ps)
    {
        // Periods outside 0 to 9 give an empty string. The counts are whole-number doubles, so
        // ToString gives "2" rather than "2.0".
        string retStr = "";
        switch (period)
        {
            case 0:
                retStr = ps.Per0Count.ToString();
                break;
            case 1:
                retStr = ps.Per1Count.ToString();
                break;
            case 2:
                retStr = ps.Per2Count.ToString();
                break;
            case 3:
                retStr = ps.Per3Count.ToString();
                break;
            case 4:
                retStr = ps.Per4Count.ToString();
                break;
            case 5:
                retStr = ps.Per5Count.ToString();
                break;
            case 6:
                retStr = ps.Per6Count.ToString();
                break;
            case 7:
                retStr = ps.Per7Count.ToString();
                break;
            case 8:
                retStr = ps.Per8Count.ToString();
                break;
            case 9:
                retStr = ps.Per9Count.ToString();
                break;
        }
        return retStr;
    }

    // Method to get the number of times the box can be filled.
    protected ContactBox GetNumberAllowedContactsInBox(ContactTypes ct)
    {
        // Starts at one copy in each direction. A count changes only when more than one copy fits.
        ContactBox retBox = new ContactBox();
        retBox.yNumAllowed = 1;
        retBox.xNumAllowed = 1;

        // Box measurements stay zero when no BOX entry matches the type and group.
        double boxHeight = 0;
        double boxWidth = 0;
        double boxLeft = 0;
        double boxTop = 0;

        double xOffset = 0.0;
        double yOffset = 0.0;
        // Start values for the smallest left and top. Any field lower than these replaces them,
        // while the largest right and bottom start at zero and grow.
        double offsetLeft = 612;
        double offsetMaxLeft = 0;
        double offsetTop = 792;
        double offsetMaxTop = 0;
        // The last matching BOX entry supplies the box. All other matching entries widen the
        // bounding rectangle of the block that gets repeated.
        foreach (ContactNodes cn in arrContacts)
        {
            if (cn.TypeDescription == "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                boxHeight = cn.Height;
                boxWidth = cn.Width;
                boxLeft = cn.Left;
                boxTop = cn.Top;
            }
            else if (cn.TypeDescription != "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                if (cn.Left < offsetLeft)
                {
                    offsetLeft = cn.Left;
                }
                if (cn.Left + cn.Width > offsetMaxLeft)
                {
                    offsetMaxLeft = cn.Left + cn.Width;
                }
                if (cn.Top + cn.Height > offsetMaxTop)
                {
                    offsetMaxTop = cn.Top + cn.Height;
                }
                if (cn.Top < offsetTop)
                {
                    offsetTop = cn.Top;
                }
            }
        }
        // The bounding rectangle's size becomes the block's Width and Height. The spacing between
        // copies then adds 18 in each direction.
        xOffset = offsetMaxLeft - offsetLeft;
        yOffset = offsetMaxTop - offsetTop;
        retBox.Width = xOffset;
        retBox.Height = yOffset;
        xOffset = xOffset + 18.0;
        retBox.xOffset = xOffset;
        yOffset = yOffset + 18.0;
        retBox.yOffset = yOffset;
        
        // The first copy sits at the block's offset inside the box. For example, a box at top 100
        // with height 200 and a block from 110 to 160 gives a spacing of 68 and an offset of 10.
        // Then (199 - 10) / 68 is about 2.78, which floors to 2 rows.
        double yInitOffset = offsetTop - boxTop;
        if (((boxHeight - 1) - yInitOffset) / yOffset > 1)
        {
            retBox.yNumAllowed = (int)Convert.ToInt16(Math.Floor(((boxHeight - 1) - yInitOffset) / yOffset));
        }
        
        double xInitOffset = offsetLeft - boxLeft;
        // Columns are worked out the same way. A box at left 36 with width 540 and a block from 40
        // to 220 gives a spacing of 198. Then (539 - 4) / 198 is about 2.70, giving 2 columns.
        if (((boxWidth - 1) - xInitOffset) / xOffset > 1)
        {
            retBox.xNumAllowed = (int)Convert.ToInt16(Math.Floor(((boxWidth - 1) - xInitOffset) / xOffset));
        }

        return retBox;
    }


    /// <summary>
    /// Returns the PDF image for a template node. The placeholder file is returned unless a library
    /// image or a student photo is found in the database.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(TextNodes node)
    {
        iTextSharp.text.Image retImg;
        // Start with the placeholder image.
        retImg = iTextSharp.text.Image.GetInstance(new System.Uri(System.Web.Hosting.HostingEnvironment.MapPath("~/images/no-Image.jpg")));
        // "<<Image>>" nodes name an image-library file in DisplayText. Every other node type loads
        // the current student's photo instead.
        if (node.Type == "<<Image>>")
        {
            if (node.DisplayText.ToString().Length > 0)
            {
                string sqlImage = string.Empty;
                // The file name is escaped with MySqlHelper.EscapeString before being quoted into
                // the query. The FileContent bytes of the first returned row are used.
                DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';");
                if (dt1.Rows.Count > 0)
                {
                    retImg = iTextSharp.text.Image.GetInstance((byte[])dt1.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            string urlRef = "";
            if (_stuRefNum != null)
            {
                // The filter compares StuRefNum unquoted, so it is a value comparison on that
                // column. If several rows match, the loop keeps the last row's PhotoFilePath.
                DataView dv = new DataView(_dtStudents);
                dv.RowFilter = "StuRefNum=" + this._stuRefNum;
                if (dv.Count > 0)
                {
                        foreach (DataRowView drv in dv)
                        {
                            urlRef = drv.Row["PhotoFilePath"].ToString();
                        }
                }
            }
            if (urlRef.Length > 0)
            {
                // The "~" is removed so the app-relative path can be appended to the absolute site
                // root. The query string of that URL carries SchoolYear, building and image.
                string imageFilePath = urlRef.Replace("~", "");

                Uri myURL = new Uri(GetSiteRoot() + imageFilePath);
                string ry = System.Web.HttpUtility.ParseQueryString(myURL.Query).Get("SchoolYear");
                string rb = System.Web.HttpUtility.ParseQueryString(myURL.Query).Get("building");
                string ri = System.Web.HttpUtility.ParseQueryString(myURL.Query).Get("image");

                string sqlImage = string.Empty;
                // Year and building select the photo table name. A missing building value converts
                // to 0, and a non-numeric one throws a FormatException.
                string tblName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", ry, Convert.ToInt16(rb));
                DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + tblName + " WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ri ?? "") + "';");
                if (dt1.Rows.Count > 0)
                {
                    // The stored bytes are decoded with System.Drawing and re-encoded as JPEG
                    // before iTextSharp receives them. Any format System.Drawing can read
                    // therefore reaches the PDF as JPEG.
                    System.Drawing.Image bm = System.Drawing.Image.FromStream(new MemoryStream((byte[])dt1.Rows[0]["PictureData"]));
                    byte[] bytes;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        bm.Save(stream, ImageFormat.Jpeg);
                        bytes = stream.ToArray();
                    }
                    retImg = iTextSharp.text.Image.GetInstance(bytes);
                }
            }
        }

        return retImg;
    }

    /// <summary>
    /// Builds the absolute application root from the current request's server variables. It needs
    /// HttpContext.Current, so it only works while a request is being handled.
    /// </summary>
    private static string GetSiteRoot()
    {
        // Figure out the port number to append (unless it is port 80 / 443).
        string port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        // Ports 80 and 443, or no port variable, add nothing. Other ports are appended, so port
        // 8080 adds ":8080" after the server name.
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        // Figure out if secured or not
        string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        // A missing or "0" SERVER_PORT_SECURE selects http. Any other value selects https.
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        // Build new app root path
        string sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;
        // The trailing slash is trimmed, so an application path of "/" leaves just protocol and
        // host. Paths beginning with "/" then join without a doubled slash, for example ":8080"
        // plus "/app" from the application path.
        if (sOut != null && sOut.EndsWith("/")) sOut = sOut.Substring(0, sOut.Length - 1);

        return sOut;
    }
}
