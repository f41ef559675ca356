namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexAttemptStatusDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexAttemptStatusDescriptor
    {
    }
}
