namespace SymeVo
{
    /// <summary>
    /// What a load is for: UI loads go ahead of the others in AsyncTaskManager. Lua passes the
    /// number; ResourcesManager.StartLoadResource's default 5 is Others.
    /// </summary>
    public enum AsyncAssetType
    {
        UI = 1,
        Scene = 2,
        Others = 5
    }
}
