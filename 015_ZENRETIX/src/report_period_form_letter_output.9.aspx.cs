/*
 * Counts per-period attendance codes for a student's form letter and gathers the supporting data
 * the letter's PDF layout needs: contact-box capacity, reason lists, calendar dates,
 * enrollment-history fields and images loaded from MySQL for iTextSharp. The three counting
 * methods walk a list of VelleLor.PeriodAttendanceData records and return a PeriodSums, choosing
 * which codes to count from the ExcusedChoice of the matching attendance node. GetPeriodText then
 * turns one period's tally into letter text. These helpers share page state rather than
 * parameters: _dsAttendence, _dtStudents, arrContacts, the three attendance nodes and _stuRefNum
 * must already be filled for the current student before any of them is called.
 */
using System;
using System.Web;
using System.Web.Hosting;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ionic.Zlib;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;

public partial class report_period_form_letter_output : System.Web.UI.Page
{
    private ArrayList arrLines = new ArrayList();                   //Array of VelleLor.LineNodes
    private ArrayList arrRectangles = new ArrayList();              //Array of VelleLor.RectangleNodes
    private ArrayList arrText = new ArrayList();                    //Array of VelleLor.TextNodes
    private ArrayList arrStuInfo = new ArrayList();                 //Array of VelleLor.StuInfoNodes
    /// <summary>
    /// GetNumberAllowedContactsInBox scans every entry here, matching on Type and GroupID, so this
    /// list must be populated first. Because it is an untyped ArrayList, each element is cast to
    /// VelleLor.ContactNodes during the foreach, and an element of another type throws
    /// InvalidCastException.
    /// </summary>
    private ArrayList arrContacts = new ArrayList();                //Array of VelleLor.ContactNodes
    private ArrayList arrContactTypes = new ArrayList();            //Array of VelleLor.ContactTypes
    private ArrayList arrStudentsToPrint = new ArrayList();         //Array of VelleLor.LetterStudents
    private ArrayList arrMailingLabel = new ArrayList();            //Array of VelleLor.MailingLabels

    /// <summary>
    /// LoadImage filters this table by StuRefNum and reads PhotoFilePath, so the table needs both
    /// columns for student photos to be found.
    /// </summary>
    private DataTable _dtStudents = new DataTable();

    private DataSet _dsContacts = new DataSet();
    private DataSet _dsHealth = new DataSet();
    private DataSet _dsCustomStuData = new DataSet();
    private DataSet _dsSiblings = new DataSet();
    /// <summary>
    /// Each counting method reads SchoolPeriods from the first row of this set's second table
    /// (index 1). If the set has fewer than two tables, or that table has no rows, the method
    /// throws before any record is counted.
    /// </summary>
    private DataSet _dsAttendence = new DataSet();
    /// <summary>
    /// Stays empty until GetIowaEnrollmentHistory first runs. A table count of zero serves as the
    /// "not loaded yet" test, and the loaded table is reused for later calls on the same page
    /// instance.
    /// </summary>
    private DataSet _dsIowaEnrollmentHistory = new DataSet();

    /// <summary>
    /// ExcusedChoice on this node picks which codes GetPeriodAbsencesCount counts. A value that
    /// matches none of its cases yields a PeriodSums with every counter at zero.
    /// </summary>
    private VelleLor.PeriodAttendanceNode _absences = new VelleLor.PeriodAttendanceNode();
    /// <summary>
    /// ExcusedChoice here drives GetPeriodTardiesCount in the same way: an unrecognised value gives
    /// all-zero sums.
    /// </summary>
    private VelleLor.PeriodAttendanceNode _tardies = new VelleLor.PeriodAttendanceNode();
    /// <summary>
    /// ExcusedChoice here drives GetPeriodAbsTardiesCount, which counts absence and tardy codes
    /// together.
    /// </summary>
    private VelleLor.PeriodAttendanceNode _absTardies = new VelleLor.PeriodAttendanceNode();

    /// <summary>
    /// The student being rendered. LoadImage and GetIowaEnrollmentHistory both match rows against
    /// it, so it must be set to the right student before either is called; with null, neither finds
    /// a row.
    /// </summary>
    private string _stuRefNum;


    /// <summary>
    /// Accumulator returned by the three counting methods: one counter per period 0 through 9 plus
    /// two totals. Counts are held as doubles, and GetPeriodText formats them with ToString, so a
    /// whole count of three appears as "3".
    /// </summary>
    protected class PeriodSums
    {
        /// <summary>
        /// Each counter starts at 0 on a new instance and rises by at most one per attendance
        /// record, because each period holds a single code per record.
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

        /// <summary>
        /// The total of all the others, but not including period zero;
        /// This is for tallying TE and TU for form letter purposes...
        /// </summary>
        private double __PerTotal;

        /// <summary>
        /// The total of all the others including period zero;
        /// This is for tallying TE, TU, AE and AU for form letter purposes...
        /// </summary>
        private double __PerTotal_includesPeriodZero;

        /// <summary>
        /// The properties are plain get/set pairs with no validation. The counting methods apply ++
        /// through them, which reads the value and writes back one more.
        /// </summary>
        public double Per0Count
        {
            get { return __Per0Count; }
            set { __Per0Count = value; }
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
        public double Per6Count
        {
            get { return __Per6Count; }
            set { __Per6Count = value; }
        }
        public double Per7Count
        {
            get { return __Per7Count; }
            set { __Per7Count = value; }
        }
        public double Per8Count
        {
            get { return __Per8Count; }
            set { __Per8Count = value; }
        }
        public double Per9Count
        {
            get { return __Per9Count; }
            set { __Per9Count = value; }
        }
        public double PerTotal
        {
            get { return __PerTotal; }
            set { __PerTotal = value; }
        }
        public double PerTotal_includesPeriodZero
        {
            get { return __PerTotal_includesPeriodZero; }
            set { __PerTotal_includesPeriodZero = value; }
        }
    }

    /// <summary>
    /// Tallies tardy codes ("TE", "TU") per period across all records in arrTdy, filtered by
    /// _tardies.ExcusedChoice. Example with schoolPeriods 6 and "Tardy Exc/Unexc": one record with
    /// P0 = TE, P3 = TU and P7 = TE gives Per0 = 1 and Per3 = 1. P7 is skipped because 6 &gt; 6 is
    /// false, so PerTotal = 1 and PerTotal_includesPeriodZero = 2.
    /// </summary>
    protected PeriodSums GetPeriodTardiesCount(ArrayList arrTdy)
    {
        PeriodSums ps = new PeriodSums();

        // Period N (1 to 9) counts only when schoolPeriods > N - 1, that is when N is within the
        // school's period count. Period 0 is never gated. Convert.ToInt16 throws if the column
        // holds DBNull or a non-numeric value.
        int schoolPeriods = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]);

        // For licensed client number 2692, a nine-period setting is lowered to eight. That
        // excludes period 9 from every count and total for that client.
        if (Lic_Specs.GetClientNumAsLong() == 2692 && schoolPeriods == 9)
        {
            schoolPeriods = 8;
        }

        foreach (VelleLor.PeriodAttendanceData pa in arrTdy)
        {
            // The choice is re-evaluated for each record, but it comes from one field, so every
            // record in a call is filtered the same way.
            switch (_tardies.ExcusedChoice)
            {
                // Either tardy code counts here. Other codes on the same record, such as absence
                // codes, are ignored.
                case "Tardy Exc/Unexc":
                    if (pa.P0Code =="TE" || pa.P0Code =="TU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P1Code =="TE" || pa.P1Code =="TU")
                    {
                        // The code matched, but the increment still depends on the period existing
                        // in this school's schedule. A TE in period 1 with schoolPeriods 0 adds
                        // nothing.
                        if (schoolPeriods > 0)
                        {
                            ps.Per1Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P2Code =="TE" || pa.P2Code =="TU")
                    {
                        if (schoolPeriods > 1)
                        {
                            ps.Per2Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P3Code =="TE" || pa.P3Code =="TU")
                    {
                        if (schoolPeriods > 2)
                        {
                            ps.Per3Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P4Code =="TE" || pa.P4Code =="TU")
                    {
                        if (schoolPeriods > 3)
                        {
                            ps.Per4Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P5Code =="TE" || pa.P5Code =="TU")
                    {
                        if (schoolPeriods > 4)
                        {
                            ps.Per5Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P6Code =="TE" || pa.P6Code =="TU")
                    {
                        if (schoolPeriods > 5)
                        {
                            ps.Per6Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P7Code =="TE" || pa.P7Code =="TU")
                    {
                        if (schoolPeriods > 6)
                        {
                            ps.Per7Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P8Code =="TE" || pa.P8Code =="TU")
                    {
                        if (schoolPeriods > 7)
                        {
                            ps.Per8Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P9Code =="TE" || pa.P9Code =="TU")
                    {
                        if (schoolPeriods > 8)
                        {
                            ps.Per9Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    break;
                // Only "TE" counts. The period check is folded into the same condition with &&,
                // which gives the same result as the nested ifs in the case above.
                case "Tardy Excused":
                    if (pa.P0Code =="TE")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P1Code =="TE" && schoolPeriods > 0)
                    {
                        ps.Per1Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P2Code =="TE" && schoolPeriods > 1)
                    {
                        ps.Per2Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P3Code =="TE" && schoolPeriods > 2)
                    {
                        ps.Per3Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P4Code =="TE" && schoolPeriods > 3)
                    {
                        ps.Per4Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P5Code =="TE" && schoolPeriods > 4)
                    {
                        ps.Per5Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P6Code =="TE" && schoolPeriods > 5)
                    {
                        ps.Per6Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P7Code =="TE" && schoolPeriods > 6)
                    {
                        ps.Per7Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P8Code =="TE" && schoolPeriods > 7)
                    {
                        ps.Per8Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P9Code =="TE" && schoolPeriods > 8)
                    {
                        ps.Per9Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    break;
                // Only "TU" counts, with the same period gating as the excused case.
                case "Tardy Unexcused":
                    if (pa.P0Code =="TU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P1Code =="TU" && schoolPeriods > 0)
                    {
                        ps.Per1Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P2Code =="TU" && schoolPeriods > 1)
                    {
                        ps.Per2Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P3Code =="TU" && schoolPeriods > 2)
                    {
                        ps.Per3Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P4Code =="TU" && schoolPeriods > 3)
                    {
                        ps.Per4Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P5Code =="TU" && schoolPeriods > 4)
                    {
                        ps.Per5Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P6Code =="TU" && schoolPeriods > 5)
                    {
                        ps.Per6Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P7Code =="TU" && schoolPeriods > 6)
                    {
                        ps.Per7Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P8Code =="TU" && schoolPeriods > 7)
                    {
                        ps.Per8Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P9Code =="TU" && schoolPeriods > 8)
                    {
                        ps.Per9Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    break;
                // Any other ExcusedChoice leaves ps untouched, so the result is all zeros for
                // every record.
                default:
                    break;
            }
        }

        // An empty list also returns all zeros, but only after SchoolPeriods has been read, so the
        // attendance data must still be present.
        return ps;
    }


    /// <summary>
    /// Same scheme as GetPeriodTardiesCount, but counts absence codes ("AE", "AU") and tardy codes
    /// ("TE", "TU") together, filtered by _absTardies.ExcusedChoice. Example with "Abs/Tdy Excused"
    /// and schoolPeriods 7: a record with P0 = AU, P1 = TE and P2 = AE gives Per1 = 1 and Per2 = 1,
    /// so PerTotal = 2 and PerTotal_includesPeriodZero = 2. The AU in period 0 is not excused and
    /// is ignored.
    /// </summary>
    protected PeriodSums GetPeriodAbsTardiesCount(ArrayList arrAbsTardy)
    {
        PeriodSums ps = new PeriodSums();

        // Same precondition as the other counters: the second table of _dsAttendence must have a
        // first row with a numeric SchoolPeriods.
        int schoolPeriods = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]);

        // Same client-specific cap, dropping period 9 when the setting is nine.
        if (Lic_Specs.GetClientNumAsLong() == 2692 && schoolPeriods == 9)
        {
            schoolPeriods = 8;
        }

        foreach (VelleLor.PeriodAttendanceData pa in arrAbsTardy)
        {
            switch (_absTardies.ExcusedChoice)
            {
                // Any of the four codes counts. Each period field holds one code, so a period adds
                // at most one per record, even though both an absence and a tardy code qualify.
                case "Abs/Tdy Exc/Unexc":
                    if (pa.P0Code =="AE" || pa.P0Code =="AU" || pa.P0Code =="TE" || pa.P0Code =="TU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    
                    if (pa.P1Code =="AE" || pa.P1Code =="AU" || pa.P1Code =="TE" || pa.P1Code =="TU")
                    {
                        if (schoolPeriods > 0)
                        {
                            ps.Per1Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P2Code =="AE" || pa.P2Code =="AU" || pa.P2Code =="TE" || pa.P2Code =="TU")
                    {
                        if (schoolPeriods > 1)
                        {
                            ps.Per2Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P3Code =="AE" || pa.P3Code =="AU" || pa.P3Code =="TE" || pa.P3Code =="TU")
                    {
                        if (schoolPeriods > 2)
                        {
                            ps.Per3Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P4Code =="AE" || pa.P4Code =="AU" || pa.P4Code =="TE" || pa.P4Code =="TU")
                    {
                        if (schoolPeriods > 3)
                        {
                            ps.Per4Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P5Code =="AE" || pa.P5Code =="AU" || pa.P5Code =="TE" || pa.P5Code =="TU")
                    {
                        if (schoolPeriods > 4)
                        {
                            ps.Per5Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P6Code =="AE" || pa.P6Code =="AU" || pa.P6Code =="TE" || pa.P6Code =="TU")
                    {
                        if (schoolPeriods > 5)
                        {
                            ps.Per6Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P7Code =="AE" || pa.P7Code =="AU" || pa.P7Code =="TE" || pa.P7Code =="TU")
                    {
                        if (schoolPeriods > 6)
                        {
                            ps.Per7Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P8Code =="AE" || pa.P8Code =="AU" || pa.P8Code =="TE" || pa.P8Code =="TU")
                    {
                        if (schoolPeriods > 7)
                        {
                            ps.Per8Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P9Code =="AE" || pa.P9Code =="AU" || pa.P9Code =="TE" || pa.P9Code =="TU")
                    {
                        if (schoolPeriods > 8)
                        {
                            ps.Per9Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    break;
                // Excused variants only: "AE" or "TE".
                case "Abs/Tdy Excused":
                    if (pa.P0Code =="AE" || pa.P0Code =="TE")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P1Code =="AE" || pa.P1Code =="TE")
                    {
                        if (schoolPeriods > 0)
                        {
                            ps.Per1Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P2Code =="AE" || pa.P2Code =="TE")
                    {
                        if (schoolPeriods > 1)
                        {
                            ps.Per2Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P3Code =="AE" || pa.P3Code =="TE")
                    {
                        if (schoolPeriods > 2)
                        {
                            ps.Per3Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P4Code =="AE" || pa.P4Code =="TE")
                    {
                        if (schoolPeriods > 3)
                        {
                            ps.Per4Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P5Code =="AE" || pa.P5Code =="TE")
                    {
                        if (schoolPeriods > 4)
                        {
                            ps.Per5Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P6Code =="AE" || pa.P6Code =="TE")
                    {
                        if (schoolPeriods > 5)
                        {
                            ps.Per6Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P7Code =="AE" || pa.P7Code =="TE")
                    {
                        if (schoolPeriods > 6)
                        {
                            ps.Per7Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P8Code =="AE" || pa.P8Code =="TE")
                    {
                        if (schoolPeriods > 7)
                        {
                            ps.Per8Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P9Code =="AE" || pa.P9Code =="TE")
                    {
                        if (schoolPeriods > 8)
                        {
                            ps.Per9Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }

                    break;
                // Unexcused variants only: "AU" or "TU".
                case "Abs/Tdy Unexcused":
                    if (pa.P0Code =="AU" || pa.P0Code =="TU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P1Code =="AU" || pa.P1Code =="TU")
                    {
                        if (schoolPeriods > 0)
                        {
                            ps.Per1Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P2Code =="AU" || pa.P2Code =="TU")
                    {
                        if (schoolPeriods > 1)
                        {
                            ps.Per2Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P3Code =="AU" || pa.P3Code =="TU")
                    {
                        if (schoolPeriods > 2)
                        {
                            ps.Per3Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P4Code =="AU" || pa.P4Code =="TU")
                    {
                        if (schoolPeriods > 3)
                        {
                            ps.Per4Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P5Code =="AU" || pa.P5Code =="TU")
                    {
                        if (schoolPeriods > 4)
                        {
                            ps.Per5Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P6Code =="AU" || pa.P6Code =="TU")
                    {
                        if (schoolPeriods > 5)
                        {
                            ps.Per6Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P7Code =="AU" || pa.P7Code =="TU")
                    {
                        if (schoolPeriods > 6)
                        {
                            ps.Per7Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P8Code =="AU" || pa.P8Code =="TU")
                    {
                        if (schoolPeriods > 7)
                        {
                            ps.Per8Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }
                    if (pa.P9Code =="AU" || pa.P9Code =="TU")
                    {
                        if (schoolPeriods > 8)
                        {
                            ps.Per9Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++; 
                        }
                    }

                    break;

                // Unrecognised choices add nothing.
                default:
                    break;

            }
        }

        // PerTotal covers periods 1 through 9 only. PerTotal_includesPeriodZero adds period 0, so
        // the two differ exactly by Per0Count.
        return ps;
    }

    /// <summary>
    /// Tallies absence codes ("AE", "AU") per period across arrAbs, filtered by
    /// _absences.ExcusedChoice, with the same schoolPeriods gating as the other counters. Example
    /// with "Absent Unexcused" and schoolPeriods 8: records with P0 = AU and P9 = AU give Per0 = 1,
    /// PerTotal = 0 and PerTotal_includesPeriodZero = 1. Period 9 needs schoolPeriods &gt; 8.
    /// </summary>
    protected PeriodSums GetPeriodAbsencesCount(ArrayList arrAbs)
    {
        PeriodSums ps = new PeriodSums();

        int schoolPeriods = Convert.ToInt16(_dsAttendence.Tables[1].Rows[0]["SchoolPeriods"]);

        if (Lic_Specs.GetClientNumAsLong() == 2692 && schoolPeriods == 9)
        {
            schoolPeriods = 8;
        }

        foreach (VelleLor.PeriodAttendanceData pa in arrAbs)
        {
            switch (_absences.ExcusedChoice)
            {
                // Both absence codes count. Tardy codes on the same record are ignored.
                case "Absent Exc/Unexc":
                    if (pa.P0Code =="AE" || pa.P0Code =="AU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    
                    if (pa.P1Code =="AE" || pa.P1Code =="AU")
                    {
                        if (schoolPeriods > 0)
                        {
                            ps.Per1Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P2Code =="AE" || pa.P2Code =="AU")
                    {
                        if (schoolPeriods > 1)
                        {
                            ps.Per2Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P3Code =="AE" || pa.P3Code =="AU")
                    {
                        if (schoolPeriods > 2)
                        {
                            ps.Per3Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P4Code =="AE" || pa.P4Code =="AU")
                    {
                        if (schoolPeriods > 3)
                        {
                            ps.Per4Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P5Code =="AE" || pa.P5Code =="AU")
                    {
                        if (schoolPeriods > 4)
                        {
                            ps.Per5Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P6Code =="AE" || pa.P6Code =="AU")
                    {
                        if (schoolPeriods > 5)
                        {
                            ps.Per6Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P7Code =="AE" || pa.P7Code == "AU")
                    {
                        if (schoolPeriods > 6)
                        {
                            ps.Per7Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P8Code =="AE" || pa.P8Code =="AU")
                    {
                        if (schoolPeriods > 7)
                        {
                            ps.Per8Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    if (pa.P9Code =="AE" || pa.P9Code =="AU")
                    {
                        if (schoolPeriods > 8)
                        {
                            ps.Per9Count++;
                            ps.PerTotal++;
                            ps.PerTotal_includesPeriodZero++;
                        }
                    }
                    break;
                // Only "AE" counts, with the period check combined into the condition.
                case "Absent Excused":
                    if (pa.P0Code =="AE")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++;
                    }
                    if (pa.P1Code =="AE" && schoolPeriods > 0)
                    {
                        ps.Per1Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P2Code =="AE" && schoolPeriods > 1)
                    {
                        ps.Per2Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P3Code =="AE" && schoolPeriods > 2)
                    {
                        ps.Per3Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P4Code =="AE" && schoolPeriods > 3)
                    {
                        ps.Per4Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P5Code =="AE" && schoolPeriods > 4)
                    {
                        ps.Per5Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P6Code =="AE" && schoolPeriods > 5)
                    {
                        ps.Per6Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P7Code =="AE" && schoolPeriods > 6)
                    {
                        ps.Per7Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P8Code =="AE" && schoolPeriods > 7)
                    {
                        ps.Per8Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P9Code =="AE" && schoolPeriods > 8)
                    {
                        ps.Per9Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    break;
                    // Only "AU" counts.
                    case "Absent Unexcused":
                    if (pa.P0Code =="AU")
                    {
                        ps.Per0Count++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P1Code =="AU" && schoolPeriods > 0)
                    {
                        ps.Per1Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P2Code =="AU" && schoolPeriods > 1)
                    {
                        ps.Per2Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P3Code =="AU" && schoolPeriods > 2)
                    {
                        ps.Per3Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P4Code =="AU" && schoolPeriods > 3)
                    {
                        ps.Per4Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P5Code =="AU" && schoolPeriods > 4)
                    {
                        ps.Per5Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P6Code =="AU" && schoolPeriods > 5)
                    {
                        ps.Per6Count++;
                        ps.PerTotal++;
                        ps.PerTotal_includesPeriodZero++; 
                    }
                    if (pa.P7Code =="AU" && schoolPeriods > 6)
                    {
                        ps.Per7Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P8Code =="AU" && schoolPeriods > 7)
                    {
                        ps.Per8Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    if (pa.P9Code =="AU" && schoolPeriods > 8)
                    {
                        ps.Per9Count++;
                        ps.PerTotal++; 
                        ps.PerTotal_includesPeriodZero++; 
                    }

                    break;
                // Unrecognised choices leave every counter at zero.
                default:
                    break;
            }
        }

        // The result depends on both ExcusedChoice and SchoolPeriods, so changing either between
        // calls changes the totals for the same records.
        return ps;
    }
    
    /// <summary>
    /// Maps a period number to that period's counter rendered as text. For example, period 3 with
    /// Per3Count 2 returns "2". Totals are not reachable through this method; callers read PerTotal
    /// or PerTotal_includesPeriodZero directly.
    /// </summary>
    protected string GetPeriodText(int period, PeriodSums ps)
    {
        string pText = "";
        switch (period)
        {
            case 0:
                pText = ps.Per0Count.ToString();
                break;
            case 1:
                pText = ps.Per1Count.ToString();
                break;
            case 2:
                pText = ps.Per2Count.ToString();
                break;
            case 3:
                pText = ps.Per3Count.ToString();
                break;
            case 4:
                pText = ps.Per4Count.ToString();
                break;
            case 5:
                pText = ps.Per5Count.ToString();
                break;
            case 6:
                pText = ps.Per6Count.ToString();
                break;
            case 7:
                pText = ps.Per7Count.ToString();
                break;
            case 8:
                pText = ps.Per8Count.ToString();
                break;
            case 9:
                pText = ps.Per9Count.ToString();
                break;
            // A period outside 0 through 9 returns an empty string rather than "0", so the letter
            // field comes out blank.
            default: 
                break;
        }

        return pText;
    }





    /// <summary>
    /// Works out how many copies of a contact group fit inside its BOX node: the rows (yNumAllowed)
    /// and columns (xNumAllowed). It finds the box of the given Type and GroupID in arrContacts,
    /// takes the bounding rectangle of that group's other nodes, and divides the room left in the
    /// box by the group size plus an 18-unit gap.
    /// </summary>
    protected VelleLor.ContactBox GetNumberAllowedContactsInBox(VelleLor.ContactTypes ct)
    {
        VelleLor.ContactBox cb = new VelleLor.ContactBox();

        // Both counts start at 1 and are replaced only by a floored ratio above 1, so every result
        // allows at least one row and one column.
        cb.yNumAllowed = 1;
        cb.xNumAllowed = 1;
        double bHeight = 0;
        double bWidth = 0;
        double bX = 0;
        double bY = 0;
        double gHeight = 0;
        double gWidth = 0;
        double gBottom = 0;
        // The left and top bounds start at large values and shrink to the smallest node edge. The
        // right and bottom bounds start at 0 and grow to the largest edge, forming a min/max
        // bounding box.
        double gLeft = 612.00;
        double gRight = 0;
        double gTop = 792.00;
        foreach (VelleLor.ContactNodes cn in arrContacts)
        {
            // The BOX node supplies the container size and position. If several BOX nodes match
            // the type and group, the last one in arrContacts wins.
            if (cn.TypeDescription == "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                bHeight = cn.Height;
                bWidth = cn.Width;
                bX = cn.Left;
                bY = cn.Top;
            }
            else if (cn.TypeDescription != "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                // Every non-box node of the same type and group widens the group rectangle to
                // include its left, right, top and bottom edges.
                if (cn.Left < gLeft)
                {
                    gLeft = cn.Left;
                }

                if (cn.Left + cn.Width > gRight)
                {
                    gRight = cn.Left + cn.Width;
                }

                if (cn.Top + cn.Height > gBottom)
                {
                    gBottom = cn.Top + cn.Height;
                }

                if (cn.Top < gTop)
                {
                    gTop = cn.Top;
                }
            }
        }

        // If no non-box node matched, gRight and gBottom stay 0 while gLeft and gTop keep their
        // starting values, so width and height come out negative.
        gWidth = gRight - gLeft;
        gHeight = gBottom - gTop;

        cb.Width = gWidth;
        cb.Height = gHeight;

        // The step between copies is the group size plus 18, so neighbouring copies are separated
        // by an 18-unit gap.
        cb.xOffset = gWidth + 18;
        cb.yOffset = gHeight + 18;

        // Room below the group's first copy is the box height, less 1, less the group's inset from
        // the box top. Example: box top 100 and height 300, group top 110 and bottom 160 gives
        // gHeight 50, yOffset 68 and inset 10. Then (300 - 1 - 10) / 68 = 4.25, which floors to 4
        // rows.
        double yInsetTop = gTop - bY;
        if ((bHeight - 1 - yInsetTop) / cb.yOffset > 1)
        {
            cb.yNumAllowed = Convert.ToInt16(Math.Floor((bHeight - 1 - yInsetTop) / cb.yOffset));
        }

        // Horizontal capacity uses the same formula with widths and the left inset. A ratio of 1
        // or less keeps the default of one column.
        double xInsetLeft = gLeft - bX;
        if ((bWidth - 1 - xInsetLeft) / cb.xOffset > 1)
        {
            cb.xNumAllowed = Convert.ToInt16(Math.Floor((bWidth - 1 - xInsetLeft) / cb.xOffset));
        }

        return cb;
    }

    /// <summary>
    /// Returns the reason lines for the current year and building table, skipping null or empty
    /// reasons, ordered by LineNumber. Each row pairs the number with a display string such as "4
    /// Illness" (number, two spaces, reason) for use in a list.
    /// </summary>
    protected DataTable LoadReasons()
    {
        string sqlReasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        // CAST(... AS CHAR) makes the concatenation of a numeric and a text column come back as
        // character data, which the display column needs.
        string sql = "SELECT LineNumber, CAST(CONCAT(LineNumber, '  ', Reasons) AS CHAR) AS ReasonsDisplay " +
                     "FROM " + sqlReasons + " " +
                     "WHERE Reasons IS NOT NULL AND " +
                     "      Reasons <> '' " +
                     "ORDER BY LineNumber;";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Looks up the calendar date for a school day number in the year's DayNames table and returns
    /// it as yyyy-MM-dd text.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string sqlDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        // The day number is escaped with MySqlHelper.EscapeString before being placed in the
        // quoted literal, and a null argument is treated as an empty string.
        string sql = "SELECT DayNumber " +
                     ", DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate " +
                     ", CAST(DayName(DayDate) AS CHAR) AS DayName " +
                     " FROM " + sqlDayNames + " " +
                     " WHERE DayNumber = '" + MySqlHelper.EscapeString(in_day_num ?? "") + "';";
        DataTable dtDayDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        string dayDate = "";
        // A date is returned only when exactly one row matches. No match, or several, returns an
        // empty string.
        if (dtDayDate.Rows.Count == 1)
        {
            dayDate = dtDayDate.Rows[0]["DayDate"].ToString();
        }

        return dayDate;
    }
  
    /// <summary>
    /// Returns one column (ResidentDistrict, ResidentCounty or StuRefNum) from the current
    /// student's most recent enrollment-history row. Any other fieldName throws ArgumentException
    /// from the DataRow indexer once a matching row is reached.
    /// </summary>
    protected string GetIowaEnrollmentHistory(string fieldName)
    {
        // The history table for every student is loaded once per page instance, on the first call,
        // and later calls for other students reuse it without querying again.
        if (_dsIowaEnrollmentHistory.Tables.Count == 0)
        {
            string eHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            // Descending SequenceID puts each student's highest-sequence row first, which the scan
            // below relies on.
            string sqlGetIowaEnrollmentHistory = "SELECT e.StuRefNum, " +
                                                        "e.ResidentDistrict, " +
                                                        "e.ResidentCounty " +
                                                 "FROM " + eHistory + " e " +
                                                 "ORDER BY e.SequenceID DESC;";

            string[] sqlArray = { sqlGetIowaEnrollmentHistory };
            string[] tnArray = { eHistory };
            _dsIowaEnrollmentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataSet(sqlArray, tnArray);
        }

        string requestedFieldStr = "";
        // Linear scan that stops at the first row whose StuRefNum text equals _stuRefNum, which is
        // that student's highest SequenceID row. No match returns an empty string.
        foreach (DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == _stuRefNum)
            {
                requestedFieldStr = dr[fieldName].ToString();
                break;
            }
        }

        return requestedFieldStr;
    }

    /// <summary>
    /// Produces the iTextSharp image for a layout node. A node of type "&lt;&lt;Image&gt;&gt;"
    /// loads a library image named by its DisplayText. Any other node loads the current student's
    /// photo. If no image can be found, the placeholder loaded first is returned.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(VelleLor.TextNodes node)
    {
        // The placeholder is read from images/no-Image.jpg under the application root on every
        // call, before either lookup runs.
        iTextSharp.text.Image pNode = iTextSharp.text.Image.GetInstance(new Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));
        // Library images are stored as raw bytes in imagelibfiles and keyed by file name.
        if (node.Type == "<<Image>>")
        {
            // An empty DisplayText skips the query and keeps the placeholder.
            if (node.DisplayText.ToString().Length > 0)
            {
                string sql = "SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';";

                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    // When several rows share the file name, the first row's FileContent is used,
                    // and its bytes are handed to iTextSharp unchanged.
                    pNode = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            //Find this student's photo file name...
            string photoFileName = "";
            // Without a current student, no photo is looked up and the placeholder is returned.
            if (_stuRefNum != null)
            {
                DataView dv = new DataView(_dtStudents);
                // When several student rows match, the loop keeps the last row's PhotoFilePath.
                dv.RowFilter = "StuRefNum=" + _stuRefNum;
                if (dv.Count > 0)
                {
                    foreach (DataRowView drv in dv)
                    {
                        photoFileName = drv.Row["PhotoFilePath"].ToString();
                    }
                }
            }

            // The stored photo path is a relative application URL. It is made absolute with
            // GetSiteRoot only so that Uri can parse its query string; no request is made to that
            // address.
            if (photoFileName.Length > 0)
            {
                //We have to convert the photo path, which looks like
                // "~//StudentPhotos.aspx?SchoolYear=201516&building=1&image=1290594.jpg"
                //to be on a server root rather than a local folder...
                string tempPath = photoFileName.Replace("~", "");

                //Now we need to convert "/StudentPhotos.aspx?SchoolYear=201516&building=1&image=1290594.jpg"
                //to something that SQL might recognize
                Uri myUri = new Uri(GetSiteRoot() + tempPath);
                // Each parameter comes back null if absent from the query string. A null image
                // name is escaped as an empty string below.
                string schoolYear = HttpUtility.ParseQueryString(myUri.Query).Get("SchoolYear");
                string building = HttpUtility.ParseQueryString(myUri.Query).Get("building");
                string image = HttpUtility.ParseQueryString(myUri.Query).Get("image");

                // The photo table is chosen from the school year and building encoded in the photo
                // URL, not from the current session. Convert.ToInt16 throws FormatException if
                // building is not numeric.
                string TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(building));
                
                string sql = "SELECT PictureData, FileType FROM " + TableName + " WHERE FileName = '" + MySqlHelper.EscapeString(image ?? "") + "';";

                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

                if (dt.Rows.Count > 0)
                {
                    // The stored picture is decoded with System.Drawing and re-saved as JPEG, so
                    // iTextSharp receives JPEG bytes whatever format the stored data decoded from.
                    System.Drawing.Image originalImage = System.Drawing.Image.FromStream(new MemoryStream((byte[])dt.Rows[0]["PictureData"]));
                    byte[] jpgBytes;
                    // ToArray copies the encoded bytes out before the using block disposes the
                    // stream.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        originalImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        jpgBytes = ms.ToArray();
                    }

                    pNode = iTextSharp.text.Image.GetInstance(jpgBytes);
                }
            }
        }

        return pNode;
    }




    /// <summary>
    /// Get the site root from request headers
    /// e.g. http://www.sitname.com[:port]/applicationRoot
    /// </summary>
    /// <returns></returns>
    private static String GetSiteRoot()
    {
        // Standard ports 80 and 443 are left out of the URL. Any other port is appended, for
        // example ":8080".
        string port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];

        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        // *** Figure out the base Url which points at the application's root
        string baseUrl = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] +
                            port + HttpContext.Current.Request.ApplicationPath;

        // A root application has ApplicationPath "/". Trimming the trailing slash lets callers
        // append a path that begins with "/" without producing a double slash.
        if (baseUrl.EndsWith("/"))
            baseUrl = baseUrl.Substring(0, baseUrl.Length - 1);

        return baseUrl;
    }
}
