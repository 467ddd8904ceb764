/*
 * Declares the shared contracts of the drawing core: an interface for objects linked as parent and
 * child, and a menu manager that adds, removes and shows items and raises MenuClick. It also
 * declares event delegates for state and object changes, and enums for state kinds, undo actions
 * and directions.
 */
using System;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DRARODOR.Drawing;


namespace Draw.Core
{
    #region interface
    [CLSCompliant(true)]
    public interface IConnectable
    {
        DrawObject Child { get; set; }
        DrawObject Parent { get; set; }

        void Connect(DrawObject child);
    }

    [CLSCompliant(true)]
    public interface IMenuManager
    {
        event MenuHandler MenuClick;

        void Add(string text);

        void Add(string text, EventHandler handler);

        void Remove(string text);

        void Clear();

        void Show(Point location);

        void Show(int x, int y);

        MenuItem this[int index] { get; }

        MenuItem this[string key] { get; }
        
    }
    #endregion

    #region delegate
    [CLSCompliant(true)]
    public delegate void StateHandler(object sender, StateEventArgs e);

    [CLSCompliant(true)]
    public delegate void ObjectHandler(object sender, ObjectEventArgs e);
    #endregion

    #region enum
    [CLSCompliant(true)]
    public enum StateType
    {
        None,
        SelectedItem,
        /// <summary>
        /// Select has the same value as SelectedItem, so the two compare equal.
        /// </summary>
        Select = SelectedItem,
        PROGRESS,
        STATUS
    }

    public enum BackMode
    {
        None,
        Create,
        Remove,
        Move,
        ReSize,
        BackColorChange,
        ForeColorChange,
        ConnectionChange,
        DirectionChange,
        TextAlignChange,
        FontChange,
        NameChange,
        TextChange,
        /// <summary>
        /// CREATE_OBJECT and MOVE carry the same values as Create and Move, so either name stores
        /// the same mode.
        /// </summary>
        CREATE_OBJECT = Create,
        MOVE = Move,
        OBJECT_CHANGE
    }

    public enum Direction
    {
        Down,
        Up,
        Left,
        Right,
        /// <summary>
        /// Bottom and Top are aliases of Down and Up.
        /// </summary>
        Bottom = Down,
        Top = Up,
    }
    #endregion

}
