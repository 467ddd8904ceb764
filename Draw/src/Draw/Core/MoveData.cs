using System.Drawing;

namespace Draw.Core
{
    /// <summary>
    /// 움직임에 대한 정보
    /// </summary>
    public struct MoveData
    {
        /// <summary>
        /// Immutable record of one move, keeping both ends so the move can be reversed or replayed
        /// by index.
        /// </summary>
        private readonly int objectIndex;
        private readonly Point originalLocation;
        private readonly Point moveLocation;

        public MoveData(int objectIndex, Point originalLocation, Point moveLocation)
        {
            this.objectIndex = objectIndex;
            this.originalLocation = originalLocation;
            this.moveLocation = moveLocation;
        }

        /// <summary>
        /// 객체를 고유하게 나타내는 키값
        /// </summary>
        public int ObjectIndex
        {
            get { return objectIndex; }
        }

        /// <summary>
        /// 객체의 초기 위치
        /// </summary>
        public Point OriginalLocation
        {
            get { return originalLocation; }
        }

        /// <summary>
        /// 이동위치
        /// </summary>
        public Point MoveLocation
        {
            get { return moveLocation; }
        }
    }
}
