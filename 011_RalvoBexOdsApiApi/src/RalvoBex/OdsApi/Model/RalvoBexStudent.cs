namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexStudent: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexStudent
    {
    }
}
