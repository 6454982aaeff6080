namespace MelvaRo.Classes
{
    /// <summary>
    /// Status of a line item's screen, as its icon shows it: 0 red, 1 green, 2 yellow.
    /// </summary>
    public enum EnumStatus
    {
        Invalid = 0,
        Valid = 1,
        Custom = 2
    }
}
