namespace AIBoxLineCountViewer
{
    /// <summary>
    /// カウント数情報
    /// </summary>
    public enum CountDir
    {
        /// <summary>
        /// Total is 0, so an unset CountDir means the combined count rather than A or B.
        /// </summary>
        Total = 0,
        A = 1,
        B = 2
    }

    /// <summary>
    /// ライン種類
    /// </summary>
    public enum LineKind
    {
        /// <summary>
        /// 人物カウンター
        /// </summary>
        People = 0,

        /// <summary>
        /// 車カウンター
        /// </summary>
        Car = 1,

        /// <summary>
        /// 男女カウンター
        /// </summary>
        Gender = 2,

        /// <summary>
        /// 車種カウンター
        /// </summary>
        CarType = 3
    }
}
