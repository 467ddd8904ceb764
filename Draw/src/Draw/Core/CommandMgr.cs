using System;
using System.Reflection;
using Draw.Core;

namespace Draw.Core
{
    /// <summary>
    /// Draw 커멘드 객체를 관리합니다.
    /// </summary>
    [CLSCompliant(true)]
    public class CommandMgr
    {
        /// <summary>
        /// 커멘드를 실행합니다.
        /// </summary>
        /// <param name="type">실행할 커멘드 Type</param>
        /// <param name="args">인수</param>
        /// <returns>실행결과</returns>
        public static object Excute(Type type, params object[] args)
        {
            // The type needs a public parameterless constructor; a type that is not a command
            // gives null, so the call below throws NullReferenceException.
            DrawCommand.ICommand command = type.Assembly.CreateInstance(type.FullName) as DrawCommand.ICommand;

            return command.Excute(args);
        }
    }
}
