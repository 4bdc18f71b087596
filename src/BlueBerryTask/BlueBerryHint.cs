namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// A message between tasks: an int-coded hint, the task that set it and an optional object.
    /// </summary>
    public class BlueBerryHint
    {
        public int Hint { get; set; }

        public IBlueBerryTask Task { get; set; }

        public object HintMessage { get; set; }
    }
}
