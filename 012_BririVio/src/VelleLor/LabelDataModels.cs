/*
 * Plain data holders for layout elements and the records placed in them. Each class is a set of
 * members with no validation, events or behaviour, and setting one member never changes another,
 * so members can be set in any order. MailingLabel, Lines, Rectangles, TextNodes, StuInfoNodes,
 * ContactNodes, ClassNodes and PeriodAttendanceNode share one shape: position, size, font settings
 * and Frame. They differ in the default or type of Type and in the fields each adds.
 * StudentContactData, PeriodAttendanceData, ContactTypes, ClassTypes and ContactBox hold the
 * remaining record, grouping and placement values.
 */
namespace VelleLor
{
    /// <summary>
    /// Layout element whose Type starts as "MailingLabel". Besides Type it holds only position,
    /// size, font settings and Frame, and has no DisplayText, unlike TextNodes and the classes
    /// after it.
    /// </summary>
    public class MailingLabel
    {
        /// <summary>
        /// Each public field backs the property of the same name without the leading underscores.
        /// Writing either one changes both, and the property adds no checks. Code that reflects
        /// over public members sees every value twice, once as a field and once as a property.
        /// </summary>
        public string __Type = "MailingLabel";
        /// <summary>
        /// Top, Left, Height and Width are doubles stored exactly as set. Zero or negative sizes
        /// are accepted, and the class fixes no unit.
        /// </summary>
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        /// <summary>
        /// A new instance has an empty FontFamily, FontAlignment "Left", all three style flags
        /// false, FontPtSize 0 and Frame "N". A caller that never sets FontPtSize reads back 0.
        /// </summary>
        public string __FontFamily = "";
        /// <summary>
        /// FontAlignment is free text. Nothing limits it to "Left" or to any other set of values.
        /// </summary>
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        /// <summary>
        /// Frame is a string, not a bool. A new instance holds "N", and any other text is kept as
        /// given.
        /// </summary>
        public string __Frame = "N";

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }

        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }

    }

    /// <summary>
    /// Same members and defaults as MailingLabel. The only difference is that Type starts as
    /// "Line".
    /// </summary>
    public class Lines
    {
        /// <summary>
        /// Type is settable, so "Line" names the element only until a caller overwrites it. Nothing
        /// keeps Type consistent with the class it sits on.
        /// </summary>
        public string __Type = "Line";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
    }

    /// <summary>
    /// Same members and defaults as MailingLabel and Lines. Type starts as "Rectangle".
    /// </summary>
    public class Rectangles
    {
        public string __Type = "Rectangle";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
    }

    /// <summary>
    /// Same shape as Rectangles, with Type starting as "Text", plus one DisplayText string.
    /// </summary>
    public class TextNodes
    {
        public string __Type = "Text";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";
        /// <summary>
        /// DisplayText starts as an empty string rather than null. Reading it on a fresh instance
        /// therefore gives "" and never null.
        /// </summary>
        public string __DisplayText = "";

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
        public string DisplayText
        {
            get { return __DisplayText; }
            set { __DisplayText = value; }
        }
    }

    /// <summary>
    /// Text-style element whose Type starts empty, unlike its siblings, so a fresh instance carries
    /// no type name until one is set. It adds DisplayText, Template and three Att strings to the
    /// shared layout members.
    /// </summary>
    public class StuInfoNodes
    {
        public string __Type = "";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";
        public string __DisplayText = "";
        /// <summary>
        /// AttAbsChoice, AttExcChoice, AttTerm and Template all start as "" and are stored
        /// unchecked. The properties list Template first, but each property still maps to the field
        /// of the same name.
        /// </summary>
        public string __AttAbsChoice = "";
        public string __AttExcChoice = "";
        public string __AttTerm = "";
        public string __Template = "";

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
        public string DisplayText
        {
            get { return __DisplayText; }
            set { __DisplayText = value; }
        }
        public string Template
        {
            get { return __Template; }
            set { __Template = value; }
        }
        public string AttAbsChoice
        {
            get { return __AttAbsChoice; }
            set { __AttAbsChoice = value; }
        }
        public string AttExcChoice
        {
            get { return __AttExcChoice; }
            set { __AttExcChoice = value; }
        }
        public string AttTerm
        {
            get { return __AttTerm; }
            set { __AttTerm = value; }
        }
    }

    /// <summary>
    /// ContactNodes and ClassNodes differ from the other element classes in holding Type as an int,
    /// with a separate TypeDescription string and an int GroupID. Code that treats Type as a string
    /// on the other nodes cannot read it the same way here.
    /// </summary>
    public class ContactNodes
    {
        /// <summary>
        /// GroupID and Type both default to 0. ContactTypes carries the same int pair under the
        /// same names.
        /// </summary>
        public int __GroupID;
        public int __Type;
        /// <summary>
        /// TypeDescription is not derived from Type. Changing one leaves the other as it was, so
        /// both must be set to stay in step.
        /// </summary>
        public string __TypeDescription = "";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";
        public string __DisplayText = "";

        public int GroupID
        {
            get { return __GroupID; }
            set { __GroupID = value; }
        }
        public int Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public string TypeDescription
        {
            get { return __TypeDescription; }
            set { __TypeDescription = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
        public string DisplayText
        {
            get { return __DisplayText; }
            set { __DisplayText = value; }
        }
    }

    /// <summary>
    /// Same members as ContactNodes, minus nothing, plus a block of string ID fields, StdBenchTerm
    /// and StdBenchStyle.
    /// </summary>
    public class ClassNodes
    {
        public int __GroupID;
        public int __Type;
        public string __TypeDescription = "";
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        public string __FontFamily = "";
        public string __FontAlignment = "Left";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        public string __Frame = "N";
        /// <summary>
        /// These six IDs are strings defaulting to "", unlike the int GroupID and Type. An unset ID
        /// reads as "", and any numeric comparison needs the caller to parse it first.
        /// </summary>
        public string __SubjectAreaID = "";
        public string __StandardID = "";
        public string __StandardInstanceID = "";
        public string __BenchmarkGroupID = "";
        public string __BenchmarkID = "";
        public string __BenchmarkInstanceID = "";
        /// <summary>
        /// StdBenchTerm and StdBenchStyle are free text starting as "". Nothing checks them against
        /// the ID fields above.
        /// </summary>
        public string __StdBenchTerm = "";
        public string __StdBenchStyle = "";
        public string __DisplayText = "";

        public int GroupID
        {
            get { return __GroupID; }
            set { __GroupID = value; }
        }
        public int Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public string TypeDescription
        {
            get { return __TypeDescription; }
            set { __TypeDescription = value; }
        }
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }
        public string SubjectAreaID
        {
            get { return __SubjectAreaID; }
            set { __SubjectAreaID = value; }
        }
        public string StandardID
        {
            get { return __StandardID; }
            set { __StandardID = value; }
        }
        public string StandardInstanceID
        {
            get { return __StandardInstanceID; }
            set { __StandardInstanceID = value; }
        }
        public string BenchmarkGroupID
        {
            get { return __BenchmarkGroupID; }
            set { __BenchmarkGroupID = value; }
        }
        public string BenchmarkID
        {
            get { return __BenchmarkID; }
            set { __BenchmarkID = value; }
        }
        public string BenchmarkInstanceID
        {
            get { return __BenchmarkInstanceID; }
            set { __BenchmarkInstanceID = value; }
        }
        public string StdBenchTerm
        {
            get { return __StdBenchTerm; }
            set { __StdBenchTerm = value; }
        }
        public string StdBenchStyle
        {
            get { return __StdBenchStyle; }
            set { __StdBenchStyle = value; }
        }
        public string DisplayText
        {
            get { return __DisplayText; }
            set { __DisplayText = value; }
        }
    }

    /// <summary>
    /// Contact record with no field initializers. On a new instance every string is null, not "" as
    /// on the element classes, every int is 0 and every bool is false.
    /// </summary>
    public class StudentContactData
    {
        /// <summary>
        /// FamRefNum is a string while FamilyNumber is an int. The two are stored independently,
        /// and nothing keeps them in step.
        /// </summary>
        public string __FamRefNum;
        public int __FamilyNumber;
        /// <summary>
        /// The three flags default to false. The IsUsed property is declared after the two Include
        /// properties but still maps to __IsUsed.
        /// </summary>
        public bool __IsUsed;
        public bool __IsIncludeInReports;
        public bool __IsIncludeInMailings;
        public int __Type;
        public string __Relation;
        public string __TypeDescription;
        public string __Name;
        public string __Address;
        public string __Address2;
        public string __City;
        public string __State;
        public string __Zip;
        /// <summary>
        /// CitStaZip is its own string, not built from City, State and Zip. Setting those three
        /// does not update it.
        /// </summary>
        public string __CitStaZip;
        /// <summary>
        /// Five named phone fields, each paired by name with a description field: HomePhone with
        /// HomePhDesc, WorkPhone1 with WkPh1Desc, and so on. The pairing exists only in the names.
        /// </summary>
        public string __HomePhone;
        public string __WorkPhone1;
        public string __WorkPhone2;
        public string __CellPhone1;
        public string __CellPhone2;
        public string __Email;
        /// <summary>
        /// The Username property maps to __UserName and Password to __PassWord. Field and property
        /// names differ in letter case, which matters to any case-sensitive lookup by member name.
        /// </summary>
        public string __UserName;
        public string __PassWord;
        public string __HomePhDesc;
        public string __WkPh1Desc;
        public string __WkPh2Desc;
        public string __CellPh1Desc;
        public string __CellPh2Desc;
        /// <summary>
        /// Eight numbered PhoneID slots, each with a matching PhoneID_n_Desc field. The numbers
        /// live only in the names: there is no array or indexer, so code covering all eight must
        /// name each one.
        /// </summary>
        public string __PhoneID_1;
        public string __PhoneID_2;
        public string __PhoneID_3;
        public string __PhoneID_4;
        public string __PhoneID_5;
        public string __PhoneID_6;
        public string __PhoneID_7;
        public string __PhoneID_8;
        public string __PhoneID_1_Desc;
        public string __PhoneID_2_Desc;
        public string __PhoneID_3_Desc;
        public string __PhoneID_4_Desc;
        public string __PhoneID_5_Desc;
        public string __PhoneID_6_Desc;
        public string __PhoneID_7_Desc;
        public string __PhoneID_8_Desc;

        public string FamRefNum
        {
            get { return __FamRefNum; }
            set { __FamRefNum = value; }
        }
        public int FamilyNumber
        {
            get { return __FamilyNumber; }
            set { __FamilyNumber = value; }
        }
        public bool IsIncludeInReports
        {
            get { return __IsIncludeInReports; }
            set { __IsIncludeInReports = value; }
        }
        public bool IsIncludeInMailings
        {
            get { return __IsIncludeInMailings; }
            set { __IsIncludeInMailings = value; }
        }
        public bool IsUsed
        {
            get { return __IsUsed; }
            set { __IsUsed = value; }
        }
        public int Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public string TypeDescription
        {
            get { return __TypeDescription; }
            set { __TypeDescription = value; }
        }
        public string Relation
        {
            get { return __Relation; }
            set { __Relation = value; }
        }
        public string Name
        {
            get { return __Name; }
            set { __Name = value; }
        }
        public string Address
        {
            get { return __Address; }
            set { __Address = value; }
        }
        public string Address2
        {
            get { return __Address2; }
            set { __Address2 = value; }
        }
        public string City
        {
            get { return __City; }
            set { __City = value; }
        }
        public string State
        {
            get { return __State; }
            set { __State = value; }
        }
        public string Zip
        {
            get { return __Zip; }
            set { __Zip = value; }
        }
        public string CitStaZip
        {
            get { return __CitStaZip; }
            set { __CitStaZip = value; }
        }
        public string HomePhone
        {
            get { return __HomePhone; }
            set { __HomePhone = value; }
        }
        public string WorkPhone1
        {
            get { return __WorkPhone1; }
            set { __WorkPhone1 = value; }
        }
        public string WorkPhone2
        {
            get { return __WorkPhone2; }
            set { __WorkPhone2 = value; }
        }
        public string CellPhone1
        {
            get { return __CellPhone1; }
            set { __CellPhone1 = value; }
        }
        public string CellPhone2
        {
            get { return __CellPhone2; }
            set { __CellPhone2 = value; }
        }
        public string Email
        {
            get { return __Email; }
            set { __Email = value; }
        }
        public string Username
        {
            get { return __UserName; }
            set { __UserName = value; }
        }
        public string Password
        {
            get { return __PassWord; }
            set { __PassWord = value; }
        }
        public string HomePhDesc
        {
            get { return __HomePhDesc; }
            set { __HomePhDesc = value; }
        }
        public string WkPh1Desc
        {
            get { return __WkPh1Desc; }
            set { __WkPh1Desc = value; }
        }
        public string WkPh2Desc
        {
            get { return __WkPh2Desc; }
            set { __WkPh2Desc = value; }
        }
        public string CellPh1Desc
        {
            get { return __CellPh1Desc; }
            set { __CellPh1Desc = value; }
        }
        public string CellPh2Desc
        {
            get { return __CellPh2Desc; }
            set { __CellPh2Desc = value; }
        }
        public string PhoneID_1
        {
            get { return __PhoneID_1; }
            set { __PhoneID_1 = value; }
        }
        public string PhoneID_2
        {
            get { return __PhoneID_2; }
            set { __PhoneID_2 = value; }
        }
        public string PhoneID_3
        {
            get { return __PhoneID_3; }
            set { __PhoneID_3 = value; }
        }
        public string PhoneID_4
        {
            get { return __PhoneID_4; }
            set { __PhoneID_4 = value; }
        }
        public string PhoneID_5
        {
            get { return __PhoneID_5; }
            set { __PhoneID_5 = value; }
        }
        public string PhoneID_6
        {
            get { return __PhoneID_6; }
            set { __PhoneID_6 = value; }
        }
        public string PhoneID_7
        {
            get { return __PhoneID_7; }
            set { __PhoneID_7 = value; }
        }
        public string PhoneID_8
        {
            get { return __PhoneID_8; }
            set { __PhoneID_8 = value; }
        }
        public string PhoneID_1_Desc
        {
            get { return __PhoneID_1_Desc; }
            set { __PhoneID_1_Desc = value; }
        }
        public string PhoneID_2_Desc
        {
            get { return __PhoneID_2_Desc; }
            set { __PhoneID_2_Desc = value; }
        }
        public string PhoneID_3_Desc
        {
            get { return __PhoneID_3_Desc; }
            set { __PhoneID_3_Desc = value; }
        }
        public string PhoneID_4_Desc
        {
            get { return __PhoneID_4_Desc; }
            set { __PhoneID_4_Desc = value; }
        }
        public string PhoneID_5_Desc
        {
            get { return __PhoneID_5_Desc; }
            set { __PhoneID_5_Desc = value; }
        }
        public string PhoneID_6_Desc
        {
            get { return __PhoneID_6_Desc; }
            set { __PhoneID_6_Desc = value; }
        }
        public string PhoneID_7_Desc
        {
            get { return __PhoneID_7_Desc; }
            set { __PhoneID_7_Desc = value; }
        }
        public string PhoneID_8_Desc
        {
            get { return __PhoneID_8_Desc; }
            set { __PhoneID_8_Desc = value; }
        }
    }

    /// <summary>
    /// Holds only the GroupID and Type int pair, with the same names and types as on ContactNodes.
    /// Both start at 0.
    /// </summary>
    public class ContactTypes
    {
        public int __GroupID;
        public int __Type;

        public int GroupID
        {
            get { return __GroupID; }
            set { __GroupID = value; }
        }
        public int Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
    }

    /// <summary>
    /// Same shape as ContactTypes, matching the GroupID and Type pair on ClassNodes.
    /// </summary>
    public class ClassTypes
    {
        public int __GroupID;
        public int __Type;

        public int GroupID
        {
            get { return __GroupID; }
            set { __GroupID = value; }
        }
        public int Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
    }

    /// <summary>
    /// Holds a position (xPos, yPos), a size (Height, Width), and a count and offset for each axis.
    /// No member relates them; for example, nothing checks that xNumAllowed steps of xOffset fit
    /// inside Width.
    /// </summary>
    public class ContactBox
    {
        public double __xPos;
        public double __yPos;
        public double __Height;
        public double __Width;
        /// <summary>
        /// yNumAllowed is declared before xNumAllowed while the properties come in the other order.
        /// Each property still maps by name, and both counts default to 0.
        /// </summary>
        public int __yNumAllowed;
        public int __xNumAllowed;
        public double __xOffset;
        public double __yOffset;

        public double xPos
        {
            get { return __xPos; }
            set { __xPos = value; }
        }
        public double yPos
        {
            get { return __yPos; }
            set { __yPos = value; }
        }
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        public int xNumAllowed
        {
            get { return __xNumAllowed; }
            set { __xNumAllowed = value; }
        }
        public int yNumAllowed
        {
            get { return __yNumAllowed; }
            set { __yNumAllowed = value; }
        }
        public double xOffset
        {
            get { return __xOffset; }
            set { __xOffset = value; }
        }
        public double yOffset
        {
            get { return __yOffset; }
            set { __yOffset = value; }
        }
    }

    /// <summary>
    /// Unlike the other element classes, this one has no public fields. Its members are
    /// auto-properties without initializers, so FontFamily, FontAlignment, Frame and DisplayText
    /// start as null rather than "", "Left" and "N".
    /// </summary>
    public class PeriodAttendanceNode
    {
        /// <summary>
        /// __Type is private here, unlike its siblings, so only the Type property reaches it. It
        /// starts as "".
        /// </summary>
        private string __Type = "";
        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }


        public double Top { get; set; }
        public double Left { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public string FontFamily { get; set; }
        public bool FontStyleBold { get; set; }
        public bool FontStyleItalic { get; set; }
        public bool FontStyleUnderline { get; set; }
        public int FontPtSize { get; set; }
        public string FontAlignment { get; set; }
        public string Frame { get; set; }
        public string DisplayText { get; set; }
        /// <summary>
        /// BeginDay and EndDay default to 0. Nothing checks that BeginDay is not after EndDay.
        /// </summary>
        public int BeginDay { get; set; }
        public int EndDay { get; set; }
        /// <summary>
        /// LessGreaterChoice is free text stored beside the double LessGreaterValue. Neither is
        /// checked against the other.
        /// </summary>
        public string LessGreaterChoice { get; set; }
        public double LessGreaterValue { get; set; }
        public string ExcusedChoice { get; set; }
        public string IncludeDetail { get; set; }
        public string IncludeSummary { get; set; }
        /// <summary>
        /// PeriodsToCheck defaults to 0, and SumType and DayName default to null. All are stored as
        /// set.
        /// </summary>
        public int PeriodsToCheck { get; set; }
        public string SumType { get; set; }
        public string DayName { get; set; }
        /// <summary>
        /// Reasons is an untyped ArrayList and is null until assigned. Readers must check for null
        /// before enumerating, and they get each element back as object, so it needs a cast.
        /// </summary>
        public System.Collections.ArrayList Reasons { get; set; }


    }

    /// <summary>
    /// Holds one detail day with ten period slots, P0 through P9, each a string code plus an int
    /// reason. The slots are separate properties, not an array, so code covering every period must
    /// name each one.
    /// </summary>
    public class PeriodAttendanceData
    {
        public int DetailDay { get; set; }
        public string DetailDayText { get; set; }
        /// <summary>
        /// Codes default to null and reasons to 0. A period that was never filled therefore reads
        /// as a null code with reason 0.
        /// </summary>
        public string P0Code { get; set; }
        public string P1Code { get; set; }
        public string P2Code { get; set; }
        public string P3Code { get; set; }
        public string P4Code { get; set; }
        public string P5Code { get; set; }
        public string P6Code { get; set; }
        public string P7Code { get; set; }
        public string P8Code { get; set; }
        public string P9Code { get; set; }
        public int P0Reason { get; set; }
        public int P1Reason { get; set; }
        public int P2Reason { get; set; }
        public int P3Reason { get; set; }
        public int P4Reason { get; set; }
        public int P5Reason { get; set; }
        public int P6Reason { get; set; }
        public int P7Reason { get; set; }
        public int P8Reason { get; set; }
        public int P9Reason { get; set; }
    }
}
