/*
 * Holds a named value with a line color that defaults to Black.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using DRARODOR.Component;

namespace DRARODOR.Component
{
	/// <summary>
	/// ChartForm의 요약 설명입니다.
	/// </summary>
    [TypeConverter(typeof(ChartLineConvertor))]
	public class ChartLineData
	{
        private string name;
		private double value;
        private Color color = Color.Black;
        /// <summary>
        /// Static counter shared by all instances and advanced only by the parameterless
        /// constructor, so the first such object is named item0, the next item1, and so on.
        /// </summary>
        private static int count = 0;
		
		public ChartLineData() {
			// name is still null at this point, so this condition always holds.
			if(name == null || name == "" || name == String.Empty) {
                name = string.Format("item{0}",count.ToString());
			}
            count++;
		}
		public ChartLineData(string name, double value, Color color) { 
            this.name = name;
			this.value = value;
            this.color = color;
		}
		#region Property
		public string Name {
			get { return name; }
			set {name = value;} 
		}
		public double Value {
			get {return value;}
			set {this.value = value;} 
		}
		public Color Color {
			get {return color;}
			set {color = value;} 
		}
		#endregion
	}
}
