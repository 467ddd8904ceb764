/*
 * Counts created drawing objects through one lazily created instance, and all of its state lives
 * in static fields shared by every caller. Add raises a tally for each type and one running index
 * shared by all types. Init resets both, and SetStaticCount moves the running index so the next
 * Add continues from it.
 */
using System;
using System.Collections.Generic;

namespace Draw.Core
{
    internal class Counter
    {
        private static Dictionary<Type, int> table = new Dictionary<Type, int>();
        /// <summary>
        /// Starts at -1 so the first Add returns 0. Example: Add(A) returns 0, Add(B) returns 1 and
        /// Add(A) returns 2, after which this[A] is 1.
        /// </summary>
        private static int staticCount = -1;

        private static Counter singleton = null;

        public static Counter ObjectCounter
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new Counter();
                }

                return singleton;
            }
        }

        /// <summary>
        /// 객체 인덱스 설정
        /// </summary>
        public void SetStaticCount(int count)
        {
            // After SetStaticCount(9) the next Add returns 10.
            Counter.staticCount = count;
        }

        private Counter()
        {

        }

        public int Add(Type objectType)
        {
            if (!table.ContainsKey(objectType))
            {
                table.Add(objectType, 0);
            }
            else
            {
                table[objectType] = table[objectType] + 1;
            }

            staticCount++;

            return staticCount;
        }

        public int this[Type objectType]
        {
            get
            {
                // Throws KeyNotFoundException for a type that was never passed to Add.
                return table[objectType];
            }
        }

        public void Init()
        {
            staticCount = -1;

            table.Clear();
        }
    }
}
