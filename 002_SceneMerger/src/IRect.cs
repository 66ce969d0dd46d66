namespace SceneMerger
{
    /// <summary>
    /// 矩形接口
    /// </summary>
	public interface IRect
	{
        /// <summary>
        /// 矩形长度
        /// </summary>
		int Width { get; }
        /// <summary>
        /// 矩形高度
        /// </summary>
        int Height { get; }
        /// <summary>
        /// 横坐标
        /// </summary>
        int X { get; set; }
        /// <summary>
        /// 纵坐标
        /// </summary>
        int Y { get; set; }
        /// <summary>
        /// 旋转
        /// </summary>
        void Rotate();
	}
}
