/*
 * Holds mutable progress state in public fields with starting defaults; it has no methods, so
 * callers read and set the fields directly.
 */
namespace TorreLia
{
    public class ProgressValues
    {
        public bool AbortPressed = false;
        public bool IsActive = false;
        public int CancelRequest = -1;
        public string CurrentProgress = "";
        public int CurrentStep = 0;
        public int MaxStep = 0;
        public bool SummaryOnly = false;
    }
}
