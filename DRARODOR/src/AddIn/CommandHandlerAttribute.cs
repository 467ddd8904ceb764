/*
 * Marks a class whose public properties AddInLoader scans for menu commands.
 */
using System;

namespace AddIn
{
    /// <summary>
    /// 커맨드핸들러 애트리뷰트
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute()
        {
        }
    }
}
