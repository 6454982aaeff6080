namespace melvoLin
{
    /// <summary>
    /// Brand ids of Brand_Ref: 102 the Calrivan butterfly valves, 101 the ball valves.
    /// </summary>
    public enum enumBrand
    {
        Control_Components = 101,
        Calrivan = 102
    }
}
