/*
 * Sets fixed ranges on a chart's axes by choosing an axis manager for each axis, and shares rain
 * and flux ranges between charts. A chart whose object is a reservoir dam computes its axes and
 * records the rain and flux ranges under its title in a static table. Any other chart whose first
 * title word matches a recorded title copies those ranges instead of computing them. A dam chart
 * must therefore be arranged before the charts that should follow its scales.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DRARODOR.Component;
using Draw.Core;

namespace COSFIM.Controls
{
	public class AxisArrange
	{
		/// <summary>
		/// Shared by all instances for the life of the process, and keyed by the full first header
		/// line of each dam chart.
		/// </summary>
		static Hashtable damAxisDataList = new Hashtable();
		public void Arrange(Chart chart, DrawObject drawObject){
			// Indexing the first line throws if the header has no lines.
			string[] chartTitleList = ((Steema.TeeChart.Drawing.TextShape)chart.Header).Lines;
			string chartTitle = chartTitleList[0];
			if(drawObject.TypeName == "Draw.Other.ReservoirDam"){
				DamAxisData damAxisData = new DamAxisData();
				damAxisData.Name = chartTitle;

				if(chart.Axes.Custom.Count > 0){
					RainFallAxisManager internalAxis = new RainFallAxisManager();
					internalAxis.Calc(chart.Axes.Custom[0]);
					damAxisData.RainFallAxisData.SetData(chart.Axes.Custom[0]);
				}

				if(chart.Axes.Left.Title.Caption == "유량(㎥/s)"){
					FluxAxisManager leftAxis = new FluxAxisManager();
					leftAxis.Calc(chart.Axes.Left);
					damAxisData.FluxAxisData.SetData(chart.Axes.Left);
				}else{
					// Takes the text after the first space; with no space, IndexOf gives -1 and
					// the whole title is used.
					int index = chartTitle.IndexOf(" ");
					string damName = chartTitle.Substring(index + 1);
					if(damName.IndexOf("댐") > -1){
						WaterLevelAxisManager leftAxis = new WaterLevelAxisManager(chart.Horizontal);
						leftAxis.Calc(chart.Axes.Left);
					}else{
						ObsWaterLevelAxisManager leftAxis = new ObsWaterLevelAxisManager(chart.Horizontal);
						leftAxis.Calc(chart.Axes.Left);
					}

					// Calc runs before SetData, so the stored range is the computed one rather
					// than the automatic one.
					FluxAxisManager rightAxis = new FluxAxisManager();
					rightAxis.Calc(chart.Axes.Right);
					damAxisData.FluxAxisData.SetData(chart.Axes.Right);
				}	
		
				this.AddAxisData(damAxisData);
			}else{
				int index = chartTitle.IndexOf(" ");
				if(index > -1){
					// Only the first word becomes the key, so it matches only a dam entry whose
					// whole title is that word.
					chartTitle = chartTitle.Substring(0, index);
					DamAxisData damAxisData = damAxisDataList[chartTitle] as DamAxisData;
					if(damAxisData != null){
						if(chart.Axes.Custom.Count > 0){
							damAxisData.RainFallAxisData.GetData(chart.Axes.Custom[0]);
							chart.Axes.Custom[0].Labels.ValueFormat = "#,##0";
						}

						if(chart.Axes.Left.Title.Caption == "유량(㎥/s)")
							damAxisData.FluxAxisData.GetData(chart.Axes.Left);
						else{
							ObsWaterLevelAxisManager leftAxis = new ObsWaterLevelAxisManager(chart.Horizontal);
							leftAxis.Calc(chart.Axes.Left);

							damAxisData.FluxAxisData.GetData(chart.Axes.Right);
						}
						return;
					}
				}

				if(chart.Axes.Custom.Count > 0){
					RainFallAxisManager internalAxis = new RainFallAxisManager();
					internalAxis.Calc(chart.Axes.Custom[0]);
				}
				
				if(chart.Axes.Left.Title.Caption == "유량(㎥/s)"){
					FluxAxisManager leftAxis = new FluxAxisManager();
					leftAxis.Calc(chart.Axes.Left);
				}else{
					ObsWaterLevelAxisManager leftAxis = new ObsWaterLevelAxisManager(chart.Horizontal);
					leftAxis.Calc(chart.Axes.Left);

					FluxAxisManager rightAxis = new FluxAxisManager();
					rightAxis.Calc(chart.Axes.Right);
				}
			}
		}

		private void AddAxisData(DamAxisData data){

			if(damAxisDataList.Count == 0){
				damAxisDataList.Add(data.Name, data);
				return;
			}
			if(damAxisDataList.Contains(data.Name)){
				damAxisDataList[data.Name] = data;
			}else{
				damAxisDataList.Add(data.Name, data);
			}
		}
	}
}
