namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// Index of the last hint a registered task has seen; a class, so the hint manager can change
    /// it in place inside its dictionary.
    /// </summary>
    public class BlueBerryHintKnowledgeWrapper
    {
        public int Value { get; set; }
    }
}
