using System.Drawing;

namespace Draw.Core
{
    /// <summary>
    /// 객체 생성시 필요한 정보
    /// </summary>
    public struct CreateData
    {
        /// <summary>
        /// Immutable description of an object to create: where its type lives, its name, position
        /// and unique index.
        /// </summary>
        private readonly string assemblyName;
        private readonly string typeName;
        private readonly string objectName;
        private readonly Point location;
        private readonly int objectIndex;

        /// <summary>
        /// A default struct has null names, location (0, 0) and index 0.
        /// </summary>
        public CreateData(string assemblyName, string typeName, string objectName, Point location, int objectIndex)
        {
            this.assemblyName = assemblyName;
            this.typeName = typeName;
            this.objectName = objectName;
            this.location = location;
            this.objectIndex = objectIndex;
        }

        /// <summary>
        /// 객체가 존재하는 어셈블리 이름
        /// </summary>
        public string AssemblyName
        {
            get { return assemblyName; }
        }

        /// <summary>
        /// 객체 FullName
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
        }

        /// <summary>
        /// 객체 이름
        /// </summary>
        public string ObjectName
        {
            get { return objectName; }
        }

        /// <summary>
        /// 위치정보
        /// </summary>
        public Point Location
        {
            get { return location; }
        }

        /// <summary>
        /// 객체를 고유하게 나타내는 키값
        /// </summary>
        public int ObjectIndex
        {
            get { return objectIndex; }
        }
    }
}
