namespace GalmeNia
{
    /// <summary>
    /// Base of PrireTia.ServerUtils; the callers use only the members that class adds.
    /// </summary>
    public class ServerUtils_thread_safe
    {
    }
}
