/*
 * Holds a dam chart's recorded rain and flux axis ranges under its name. AxisData copies the
 * minimum, maximum and increment from an axis with SetData and writes them back with GetData.
 */
using System.Windows.Forms;

namespace COSFIM.Controls
{
	public class DamAxisData
	{
		string name;
		public string Name{
			get{ return name; }
			set{ name = value;}
		}

		AxisData rainFallAxisData = new AxisData();
		public AxisData RainFallAxisData{
			get{ return rainFallAxisData; }
			set{ rainFallAxisData = value;}
		}

		AxisData fluxAxisData = new AxisData();
		public AxisData FluxAxisData{
			get{ return fluxAxisData; }
			set{ fluxAxisData = value;}
		}
	}

	public class AxisData{
		public double Minimum;
		public double Maximum;
		public double Increment;

		public void SetData(Steema.TeeChart.Axis axis){
			Maximum = axis.Maximum;
			Minimum = axis.Minimum;
			Increment = axis.Increment;
		}

		public void GetData(Steema.TeeChart.Axis axis){			
			// Automatic scaling is turned off so that the copied values are kept.
			axis.Automatic = false;
			axis.Maximum = Maximum;
			axis.Minimum = Minimum;
			axis.Increment = Increment;
		}
	}
}
