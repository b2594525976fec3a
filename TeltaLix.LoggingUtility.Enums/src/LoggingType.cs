using System.ComponentModel;

namespace TeltaLix.LoggingUtility.Enums
{
    /// <summary>
    /// 輸出之類型
    /// </summary>
    public enum LoggingType
    {
        /// <summary>
        /// 空
        /// </summary>
        [Description("EMPTY")]
        Empty = 0,

        /// <summary>
        /// 除錯信息
        /// </summary>
        [Description("DEBUG")]
        Debug = 1,

        /// <summary>
        /// 錯誤
        /// </summary>
        [Description("ERROR")]
        Error = 2,

        /// <summary>
        /// 軟錯誤
        /// </summary>
        [Description("SOFT ERROR")]
        SoftError = 3,

        /// <summary>
        /// 硬錯誤
        /// </summary>
        [Description("HARD ERROR")]
        HardError = 4,
    }
}
