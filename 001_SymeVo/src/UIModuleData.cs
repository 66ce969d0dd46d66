/// <summary>
/// Configuration for one UI module: an index, a prefab path, optional arrays of linked and exempted
/// indices, and a hide-others flag. The shorter constructors chain down to the full one, leaving
/// both arrays null and the flag false.
/// </summary>
public struct UIModuleData
{
	public int s_Index;						//监听码、唯一且不变
	public string s_PrefabPath;				//资源路径
	public int[] s_Linkeds;					//强制互斥
	public bool s_HideOtherModules;			//是否隐藏其他模块
	public int[] s_IgnoreMutexs;			//互斥例外

	public UIModuleData(int index, string path)
		: this(index, path, null)
	{
	}

	public UIModuleData(int index, string path, int[] linkeds)
		: this(index, path, linkeds, false)
	{
	}

	public UIModuleData(int index, string path, int[] linkeds, bool hideOther)
		: this(index, path, linkeds, hideOther, null)
	{
	}

	public UIModuleData(int index, string path, int[] linkeds, bool hideOther, int[] ignores)
	{
		s_Index = index;
		s_PrefabPath = path;
		s_Linkeds = linkeds;
		s_HideOtherModules = hideOther;
		s_IgnoreMutexs = ignores;
	}
}
