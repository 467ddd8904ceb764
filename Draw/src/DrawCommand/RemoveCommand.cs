/*
 * Deletes every selected object from a collection. It first copies the selection into a new
 * collection to return, then clears the parent and child links of each connectable selected
 * object, then removes the objects and empties the selection. The untyped entry point needs
 * exactly one argument and returns null otherwise.
 */
using System;
using System.Collections.Generic;
using Draw.Core;

namespace DrawCommand
{
    /// <summary>
    /// 지우기 명령
    /// </summary>
    [CLSCompliant(true)]
    public class RemoveCommand : DrawCommand.ICommand
    {
        private const int argLength = 1;

        #region ICommand 멤버

        object DrawCommand.ICommand.Excute(params object[] args)
        {
            if (args.Length == argLength)
            {
                return Excute(args[0] as DrawObjectCollection);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// 객체를 선택한 상태에서 지우기 명령
        /// </summary>
        /// <param name="parent">삭제할 객체를 담고 있는 객체 콜렉션</param>
        /// <returns>삭제된 객체 목록</returns>
        public DrawObjectCollection Excute(DrawObjectCollection parent)
        {
            DrawObjectCollection collect = new DrawObjectCollection();

            // The copy is taken before removal, so the caller still receives the removed objects
            // after SelectItems is emptied.
            foreach (DrawObject drawObj in parent.SelectItems)
            {
                collect.Add(drawObj);
            }

            IConnectable objConn;
            foreach (DrawObject drawObj in parent.SelectItems)
            {
                if (drawObj is IConnectable)
                {
                    objConn = drawObj as IConnectable;

                    // Clearing the neighbours' back-references keeps the remaining objects from
                    // pointing at a removed one.
                    if (objConn.Parent != null)
                    {
                        (objConn.Parent as IConnectable).Child = null;
                    }
                    if (objConn.Child != null)
                    {
                        (objConn.Child as IConnectable).Parent = null;
                    }
                }
            }

            foreach (DrawObject drawObj in parent.SelectItems)
            {
                parent.Remove(drawObj);
            }

            parent.SelectItems.Clear();

            return collect;
        }
    }
}
