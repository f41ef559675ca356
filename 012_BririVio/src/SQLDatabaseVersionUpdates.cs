/*
 * Declares static state that this partial class keeps for an update: table-type codes, a year
 * value, a buildings table, an error count and a MySQL connection.
 */
using System.Data;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{
    public const short TableType_PlainName = 1;
    public const short TableType_BaseNamePlusYear = 2;
    public const short TableType_BaseNamePlusBuilding = 3;
    public const short TableType_BaseNamePlusYearAndBuilding = 4;
    private const short AllYearsInSoftware = 9999;
    private static SqlDatabaseVersionFunctions.OverallVersion gVersionBeingInstalled;
    private static short gYearToApply;
    private static DataTable gBuildingsList;
    /// <summary>
    /// Being a short, this error counter can reach at most 32767.
    /// </summary>
    private static short gNumberOfErrorsDuringUpdate;
    private static MySqlConnection gMyConnection;
}
