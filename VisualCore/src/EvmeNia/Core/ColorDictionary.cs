/*
 * Maps a fixed set of 31 numeric thresholds, from 0.1 to 100, to colours filled in by the
 * constructor. The indexer returns Color.Transparent for any key not in the table. GetBrush
 * creates a SolidBrush the first time a key is asked for and caches it in a nested
 * BrushDictionary; Dispose, or the finaliser, releases those cached brushes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvmeNia.Core
{
    /// <summary>
    /// 레이다용 색상 사전입니다.
    /// </summary>
    internal class ColorDictionary : IDisposable
    {
        private Dictionary<double, Color> innerDic = new Dictionary<double, Color>();

        /// <summary>
        /// 색상 사전을 구성하는 키값들의 반환합니다.
        /// </summary>
        public double[] Values
        {
            get
            {
                // The keys array is reused between calls and set to null by Add, so it is only
                // rebuilt at a new size after the table changes; every call refills the same
                // array, so all callers share one instance.
                if (this.keys == null)
                    this.keys = new double[this.innerDic.Count];

                Dictionary<double, Color>.Enumerator enumerator = this.innerDic.GetEnumerator();

                int i = 0;

                while (enumerator.MoveNext())
                {
                    this.keys[i] = enumerator.Current.Key;
                    i++;
                }
                return this.keys;
            }
        }

        /// <summary>
        /// 특정 값에 해당하는 색상의 브러시를 구합니다.
        /// </summary>
        /// <param name="value">검색 할 값.</param>
        /// <returns>브러시</returns>
        public Brush GetBrush(double value)
        {
            // Goes through BrushDictionary's indexer, so the first request for a key creates its
            // brush; a key that is not in the table gets, and keeps, a brush made from
            // Color.Transparent.
            return this.brushDic[value];
        }

        /// <summary>
        /// 특정 값에 색상을 반환합니다.
        /// </summary>
        /// <param name="value">검색할 값</param>
        /// <returns>색상</returns>
        public Color this[double value]
        {
            get
            {
                // Only exact key matches count, so a value such as 0.3 that falls between entries
                // gets Transparent and is not rounded to a neighbour.
                if (this.innerDic.ContainsKey(value) == true)
                {
                    return this.innerDic[value];
                }

                return Color.Transparent;
            }
        }

        /// <summary>
        /// 개체의 소멸자 입니다. 이 소멸자는 관리되지 않는 리소스를 소멸시킵니다(삭제합니다).
        /// 관리되지 않는 리소스 소멸에 만족하든 안하든 이 소멸자가 리소스 소멸을 실행합니다.
        /// 소멸자의 더 자세한 정보는 IDisposable을 참고해주세요.
        /// </summary>
        ~ColorDictionary()
        {
            // Calls the same Dispose used by callers, which frees the cached brushes and then
            // suppresses finalisation.
            this.Dispose();
        }

        /// <summary>
        /// ColorDictionary클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public ColorDictionary()
        {
            // The brush cache holds a reference back to this dictionary so that it can look up
            // colours when it creates brushes.
            this.brushDic = new BrushDictionary(this);

            this.Add(Color.FromArgb(238, 238, 238), 0.1);
            this.Add(Color.FromArgb(135, 217, 255), 0.2);
            this.Add(Color.FromArgb(62, 193, 255), 0.4);
            this.Add(Color.FromArgb(7, 171, 255), 0.6);
            this.Add(Color.FromArgb(0, 141, 222), 0.8);
            this.Add(Color.FromArgb(0, 119, 179), 1);
            this.Add(Color.FromArgb(105, 252, 105), 1.5);
            this.Add(Color.FromArgb(30, 243, 30), 2);
            this.Add(Color.FromArgb(0, 213, 0), 3);
            this.Add(Color.FromArgb(0, 164, 0), 4);
            this.Add(Color.FromArgb(0, 128, 0), 5);
            this.Add(Color.FromArgb(255, 242, 111), 6);
            this.Add(Color.FromArgb(255, 226, 86), 7);
            this.Add(Color.FromArgb(255, 208, 57), 8);
            this.Add(Color.FromArgb(255, 188, 30), 9);
            this.Add(Color.FromArgb(255, 170, 9), 10);
            this.Add(Color.FromArgb(255, 156, 0), 12);
            this.Add(Color.FromArgb(255, 139, 27), 14);
            this.Add(Color.FromArgb(255, 128, 81), 16);
            this.Add(Color.FromArgb(255, 110, 110), 18);
            this.Add(Color.FromArgb(246, 94, 103), 20);
            this.Add(Color.FromArgb(232, 74, 86), 25);
            this.Add(Color.FromArgb(217, 52, 62), 30);
            this.Add(Color.FromArgb(201, 31, 37), 35);
            this.Add(Color.FromArgb(188, 13, 15), 40);
            this.Add(Color.FromArgb(179, 0, 0), 50);
            this.Add(Color.FromArgb(218, 135, 255), 60);
            this.Add(Color.FromArgb(194, 62, 255), 70);
            this.Add(Color.FromArgb(173, 7, 255), 80);
            this.Add(Color.FromArgb(146, 0, 228), 90);
            this.Add(Color.FromArgb(127, 0, 191), 100);
        }

        private void Add(Color color, double value)
        {
            // Dictionary.Add throws on a duplicate key, so each threshold can appear only once.
            this.innerDic.Add(value, color);
            // Resets the cached keys so the next read of Values rebuilds the array at the new
            // count.
            this.keys = null;
        }
        private BrushDictionary brushDic;
        private double[] keys;

        public void Dispose()
        {
            this.brushDic.Dispose();
            System.GC.SuppressFinalize(this);
        }

        public class ValueTag<T> where T : struct
        {
            public ValueTag()
            {
            }
        }

        private class BrushDictionary : IDisposable
        {
            public void Dispose()
            {
                // The isDispose flag makes repeated calls, such as an explicit Dispose followed by
                // the finaliser, release the brushes only once.
                if (this.isDispose == false)
                {
                    foreach (System.Drawing.Brush brush in this.brushDic.Values)
                    {
                        brush.Dispose();
                    }
                    this.isDispose = true;
                    System.GC.SuppressFinalize(this);
                }
            }

            private bool isDispose;
            private ColorDictionary colorDic;
            private Dictionary<double, System.Drawing.Brush> brushDic = new Dictionary<double, System.Drawing.Brush>();

            public BrushDictionary(ColorDictionary colorDic)
            {
                this.colorDic = colorDic;
            }

            ~BrushDictionary()
            {
                this.Dispose();
            }

            /// <summary>
            /// Looks up a cached brush by its exact key, or creates one from the owning
            /// dictionary's colour and caches it for later calls.
            /// </summary>
            public System.Drawing.Brush this[double value]
            {
                get
                {
                    if (this.brushDic.ContainsKey(value) == true)
                    {
                        return this.brushDic[value];
                    }

                    //없다면 생성
                    this.brushDic.Add(value, new SolidBrush(this.colorDic[value]));
                    return this.brushDic[value];
                }
            }
        }
    }
}
