namespace SymeVo
{
    /// <summary>
    /// How long a loaded resource is kept (ResourceTypePriority.GetLifeType).
    /// </summary>
    public enum ResLifeType
    {
        Normal,
        NeverDie,
        LongLife
    }
}
