using System;

namespace App.Drawing
{
    /// <summary>
    /// 属性值无效时抛出的异常
    /// </summary>
    public class PropertyValueException : ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="source">出错的对象或参数名</param>
        public PropertyValueException(string message, string source)
            : base(message)
        {
            Source = source;
        }
    }
}
