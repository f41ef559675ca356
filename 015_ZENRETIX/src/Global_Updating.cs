/// <summary>
/// Summary description for Global_Updating
/// </summary>
public class Global_Updating
{
    public static bool DbUpdateRequired = false;
    public static bool UpdatingDB = false;
}
