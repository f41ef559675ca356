/*
 * Keeps a student-data user control's state in ViewState so that it survives postbacks. The state
 * covers two DataTables for contacts and bus information, a set of integer privilege levels, the
 * selected student reference, a kindergarten literacy assessment string and an override flag. Each
 * property reads its ViewState key and falls back to a default when the key is absent: an empty
 * string, 0, false, or a freshly built table from one of the two static factory methods. The
 * factories only define column schemas and add no rows, so a table starts empty until a caller
 * fills it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIXShared;
using BririVio;
using MySql.Data.MySqlClient;
using System.Web.Http.Results;
using System.Web.Script.Serialization;
using Telerik.Web.UI;
using System.Data.SqlTypes;
using System.Data.SqlClient;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// When the ViewState key is missing, the getter returns a new empty table without storing it.
    /// Rows added to that table persist only after the table is assigned back through the setter.
    /// Otherwise the next read builds another empty table.
    /// </summary>
    private DataTable SessionContactTable { get => (ViewState["ContactTable"] == null) ? CreateContactDataTable() : (DataTable)(ViewState["ContactTable"]); set => ViewState["ContactTable"] = value; }
    /// <summary>
    /// Follows the same ViewState-or-new-table rule as the contact table, using the key
    /// "BusInfoTable" and the CreateBusInfoDataTable schema.
    /// </summary>
    private DataTable SessionBusInfoTable { get => (ViewState["BusInfoTable"] == null) ? CreateBusInfoDataTable() : (DataTable)(ViewState["BusInfoTable"]); set => ViewState["BusInfoTable"] = value; }
    /// <summary>
    /// Each privilege property reads as 0 until it is set. The getter casts straight to int, so a
    /// value stored under the key must be a boxed int or the read throws InvalidCastException.
    /// </summary>
    public int passwords_Privs { get => (ViewState["passwords_Privs"] == null) ? 0 : (int)(ViewState["passwords_Privs"]); set => ViewState["passwords_Privs"] = value; }
    public int StuGenData_Privs { get => (ViewState["StuGenData_Privs"] == null) ? 0 : (int)(ViewState["StuGenData_Privs"]); set => ViewState["StuGenData_Privs"] = value; }
    public int stateRpt_Privs { get => (ViewState["stateRpt_Privs"] == null) ? 0 : (int)(ViewState["stateRpt_Privs"]); set => ViewState["stateRpt_Privs"] = value; }
    public int discipline_Privs { get => (ViewState["discipline_Privs"] == null) ? 0 : (int)(ViewState["discipline_Privs"]); set => ViewState["discipline_Privs"] = value; }
    public int Schedules_Privs { get => (ViewState["Schedules_Privs"] == null) ? 0 : (int)(ViewState["Schedules_Privs"]); set => ViewState["Schedules_Privs"] = value; }
    public int Grades_Privs { get => (ViewState["Grades_Privs"] == null) ? 0 : (int)(ViewState["Grades_Privs"]); set => ViewState["Grades_Privs"] = value; }
    public int sensitive_Privs { get => (ViewState["sensitive_Privs"] == null) ? 0 : (int)(ViewState["sensitive_Privs"]); set => ViewState["sensitive_Privs"] = value; }

    // Holds StuRefNum from the main selected or returned list
    public string pStuRefNum { get => (string)(ViewState["StuRefNum"] ?? string.Empty); set => ViewState["StuRefNum"] = value; }
    /// <summary>
    /// The null-coalescing fallback makes both an unset key and an explicitly stored null read back
    /// as an empty string.
    /// </summary>
    public string InitialKGLitAssessment { get => (string)(ViewState["InitialKGLitAssessment"] ?? string.Empty); set => ViewState["InitialKGLitAssessment"] = value; }
    /// <summary>
    /// Reads as false until the key is set, and a stored value must be a boxed bool for the cast to
    /// succeed.
    /// </summary>
    public bool IsKGLitStuOverride { get => (ViewState["IsKGLitStuOverride"] == null) ? false : (bool)(ViewState["IsKGLitStuOverride"]); set => ViewState["IsKGLitStuOverride"] = value; }

    #region Data Tables

    // Table used to DataBind the grid
    protected static DataTable CreateBusInfoDataTable()
    {
        //create a datatable
        DataTable mDataTable = new DataTable();

        //create a single dataColumn object for the datatable
        DataColumn mDataCol = new DataColumn();

        // Type.GetType("System.Int64") resolves to long, so this column holds a 64-bit number
        // while pStuRefNum is a string. Filling a row from that property needs a conversion, for
        // example "1234" parsed to 1234L.
        mDataCol.DataType = System.Type.GetType("System.Int64");
        mDataCol.ColumnName = "StuRefNum";
        mDataTable.Columns.Add(mDataCol);

        // A fresh DataColumn is created before each Add because one column object can belong to
        // only one table. Adding the same instance twice throws ArgumentException.
        mDataCol = new DataColumn();
        // LocationType holds an integer code, and LocationDescription beside it holds text, so a
        // grid can show the text while the code stays available.
        mDataCol.DataType = System.Type.GetType("System.Int32");
        mDataCol.ColumnName = "LocationType";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "LocationDescription";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "Description";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RouteBusNumber";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RouteBusDriver";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "ShuttleBus";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "ShuttleBusDriver";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "AuthorizedBy";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        // DateAuthorized is a string column, so sorting or filtering it through the DataTable
        // compares text rather than dates. For example, "10/01/2020" orders before "9/30/2020"
        // because '1' precedes '9'.
        mDataCol.ColumnName = "DateAuthorized";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        // Pickup times are also strings and come in four time/location pairs: route bus AM and PM,
        // then hard surface AM and PM. Values are kept as whatever text is written into them.
        mDataCol.ColumnName = "RouteBusPickupTimeAM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RouteBusPickupLocationAM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RouteBusPickupTimePM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RouteBusPickupLocationPM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "HardSurfacePickupTimeAM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "HardSurfacePickupLocationAM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "HardSurfacePickupTimePM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "HardSurfacePickupLocationPM";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "BusNote";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        // IsDirty has no DefaultValue set, so a newly added row holds DBNull here until it is
        // assigned. Code reading it as bool must check for DBNull first.
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "IsDirty";
        mDataTable.Columns.Add(mDataCol);

        // Columns are added in declaration order, but binding and row access by column name do not
        // depend on that order. Renaming a column breaks any lookup by its old name.
        return mDataTable;
    }

    // Table used to DataBind the grid
    protected static DataTable CreateContactDataTable()
    {
        //create a datatable
        DataTable mDataTable = new DataTable();

        //create a single dataColumn object for the datatable
        DataColumn mDataCol = new DataColumn();

        // The contact table also keys rows by a 64-bit StuRefNum, which matches the bus table's
        // first column.
        mDataCol.DataType = System.Type.GetType("System.Int64");
        mDataCol.ColumnName = "StuRefNum";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Int32");
        // FamilyNumber is a 32-bit integer, while FamRefNum below is 64-bit, so the two cannot be
        // assigned to each other without a possible narrowing conversion.
        mDataCol.ColumnName = "FamilyNumber";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Int64");
        mDataCol.ColumnName = "FamRefNum";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        // The IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess and HasFeesAccess
        // flags are Boolean with no default. New rows carry DBNull in them until they are set.
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "IsUsed";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "IsIncludeInReports";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "IsIncludeInMailings";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "HasLunchAccess";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        mDataCol.ColumnName = "HasFeesAccess";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        // HasIepAccess is declared as String, unlike the neighbouring Has flags, which are
        // Boolean. Assigning a bool stores its text form, for example "True", and reading it back
        // yields a string rather than a bool.
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "HasIepAccess";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        // RecordType stores an integer code, and RecordTypeDescription holds its display text.
        mDataCol.DataType = System.Type.GetType("System.Int32");
        mDataCol.ColumnName = "RecordType";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RecordTypeDescription";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        // RecordTypePlusFamilyNumber is a plain string column with no Expression set. Its value is
        // never computed from RecordType and FamilyNumber by the table and must be written by
        // whoever fills the row.
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "RecordTypePlusFamilyNumber";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "Description";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "ContactName";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "Address";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "Address2";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "CSZ";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "Email";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "UserName";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.String");
        mDataCol.ColumnName = "ParentPassword";
        mDataTable.Columns.Add(mDataCol);

        mDataCol = new DataColumn();
        mDataCol.DataType = System.Type.GetType("System.Boolean");
        // This IsDirty column matches the bus table's column in name and type and likewise starts
        // as DBNull on new rows.
        mDataCol.ColumnName = "IsDirty";
        mDataTable.Columns.Add(mDataCol);

        // Both factories are static and touch no instance state, so the property getters can call
        // them with no further setup.
        return mDataTable;
    }

    #endregion
}
