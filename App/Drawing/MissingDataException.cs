using System;

namespace App.Drawing
{
    /// <summary>
    /// 数据缺失或无法组织时抛出的异常
    /// </summary>
    public class MissingDataException : ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="source">出错的对象或参数名</param>
        public MissingDataException(string message, string source)
            : base(message)
        {
            Source = source;
        }
    }
}
