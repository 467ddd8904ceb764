using System;
using Draw.Core;

namespace DrawCommand
{
    /// <summary>
    /// 객체 생성 명령
    /// </summary>
    [CLSCompliant(true)]
    public class CreateCommand : DrawCommand.ICommand
    {
        private const int argLength = 2;

        #region ICommand 멤버

        object DrawCommand.ICommand.Excute(params object[] args)
        {
            if (args.Length == argLength)
            {
                // Non-string arguments become null and are passed on to the factory as they are.
                return Excute(args[0] as string, args[1] as string);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// 객체 생성 명령
        /// </summary>
        /// <param name="assemblyName">어셈블리 이름</param>
        /// <param name="typeName">객체 이름</param>
        /// <returns>생성된 객체</returns>
        public DrawObject Excute(string assemblyName, string typeName)
        {
            DrawObject drawObj = DrawObjectFactory.Create(assemblyName, typeName);

            return drawObj;
        }
    }
}
