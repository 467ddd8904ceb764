using System;
using Draw.Core;

namespace DrawCommand
{
    /// <summary>
    /// 두 객체를 연결하는 명령
    /// </summary>
    [CLSCompliant(true)]
    public class ConnectCommand : DrawCommand.ICommand
    {
        private const int argLength = 2;

        #region ICommand 멤버

        object DrawCommand.ICommand.Excute(params object[] args)
        {
            if (args.Length == argLength)
            {
                return Excute(args[0] as DrawObject, args[1] as DrawObject);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// 부모 객체에 자식 객체를 연결하는 명령
        /// </summary>
        /// <param name="parent">연결할 부모 객체</param>
        /// <param name="child">연결할 자식 객체</param>
        /// <returns>항상 null</returns>
        public DrawObjectCollection Excute(DrawObject parent, DrawObject child)
        {
            // Only IConnectable parents are linked; other parents and any child type are passed
            // through silently.
            if (parent is IConnectable)
            {
                (parent as IConnectable).Connect(child);
            }

            return null;
        }
    }
}
