namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexOpenStaffPosition: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexOpenStaffPosition
    {
    }
}
