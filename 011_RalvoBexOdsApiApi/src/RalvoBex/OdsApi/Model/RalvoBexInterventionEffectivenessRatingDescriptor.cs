namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexInterventionEffectivenessRatingDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexInterventionEffectivenessRatingDescriptor
    {
    }
}
