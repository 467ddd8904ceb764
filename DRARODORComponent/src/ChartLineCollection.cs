/*
 * Keeps chart reference lines as a typed list, with reads and writes going through
 * CollectionBase's inner List.
 */
using System.Collections;

namespace DRARODOR.Component
{
    /// <summary>
    /// 챠트의 가로 또는 세로 기준선 컬렉션
    /// </summary>
    public class ChartLineCollection : CollectionBase
    {
        public ChartLineData this[int index]
        {
            get { return (ChartLineData)List[index]; }
            set { List[index] = value; }
        }

        public int Add(ChartLineData data)
        {
            // Returns the zero-based position of the new line, so the first Add returns 0.
            return List.Add(data);
        }
    }
}
