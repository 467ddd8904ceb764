using System;
using System.Collections.Generic;
using System.Drawing;
using EvmeNia.Core;

namespace Visual.Core.Data
{
    /// <summary>
    /// 한 시간에 그려진 도형들의 목록입니다.
    /// </summary>
    internal class DrawObjectList : List<DrawObject>
    {
        /// <summary>
        /// 선택한 도형이 바뀌면 발생합니다.
        /// </summary>
        public event EventHandler<SelectItemChangedEventArgs> SelectItemChanged;

        /// <summary>
        /// 도형 번호로 도형을 찾습니다.
        /// </summary>
        /// <param name="index">도형 번호(DrawObject.Index)</param>
        /// <returns>도형. 없으면 null.</returns>
        public DrawObject GetObject(int index)
        {
            return this.Find(item => item.Index == index);
        }

        /// <summary>
        /// 도형 번호가 같은 도형이 있는지 확인합니다.
        /// </summary>
        public bool ContainsIndex(int index)
        {
            return this.GetObject(index) != null;
        }

        /// <summary>
        /// 모든 도형을 그립니다.
        /// </summary>
        public void Draw(Graphics g)
        {
            foreach (DrawObject item in this)
            {
                item.Draw(g);
            }
        }

        /// <summary>
        /// 모든 도형을 레이더 색상으로 칠합니다.
        /// </summary>
        public void DrawRadar(Graphics g, ColorDictionary colorDictionary)
        {
            foreach (DrawObject item in this)
            {
                item.DrawRadar(g, colorDictionary);
            }
        }

        /// <summary>
        /// 모든 도형의 선택을 해제합니다.
        /// </summary>
        public void UnSelectAll()
        {
            foreach (DrawObject item in this)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// 도형을 선택하고 SelectItemChanged를 발생시킵니다.
        /// </summary>
        /// <param name="item">선택할 도형. null이면 선택한 도형이 없음을 알립니다.</param>
        public void Select(DrawObject item)
        {
            if (item != null)
            {
                item.Selected = true;
            }

            if (this.SelectItemChanged != null)
            {
                this.SelectItemChanged(this, new SelectItemChangedEventArgs(item));
            }
        }
    }
}
