using System;
using System.Collections.Generic;
using DRARODOR.Data;

namespace COSFIM.IO
{
    public class PltDataCollection : List<PltData>, IDataObject
    {
        /// <summary>
        /// 저수지 인덱스로 데이터를 반환합니다.
        /// </summary>
        public PltData GetPowDam(int index)
        {
            foreach (PltData pd in this)
            {
                // Matches on RoDamNumber rather than list position; an exception is thrown if no
                // entry matches.
                if (pd.RoDamNumber == index)
                    return pd;
            }

            throw new Exception("지정 인덱스에 해당하는 PLT 데이터가 존재하지 않습니다.");
        }

        /// <summary>
        /// 저수지 인덱스가 위치하는 배열번호를 반환합니다.
        /// </summary>
        public int GetIndexFromPowDamName(int index)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].RoDamNumber == index)
                    return i;
            }

            // Returns -1 when nothing matches.
            return -1;
        }
        
        /// <summary>
        /// 설정한 runoff 번호가 속한 Node 번호를 반환합니다.
        /// </summary>
        /// <param name="index">runoff 번호</param>
        public int GetChannelIndex(int index)
        {
            for (int i = 0; i < Count; i++)
            {
                // The run-off number is zero-based while RoDamNumber is one-based, and the
                // returned node number is also one-based. For example, run-off 0 matching the
                // first entry gives 1.
                if (this[i].RoDamNumber == index + 1)
                    return i + 1;
            }

            return -1;
        }

        public new PltData this[int index]
        {
            get { return base[index]; }
        }
    }
}
