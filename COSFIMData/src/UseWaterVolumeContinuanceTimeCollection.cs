/*
 * Pairs a water volume with a duration, and collects such pairs in a list that starts with one
 * zero pair. The list's ToString writes only the volumes, with three decimals each, each followed
 * by a space, on one line.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace COSFIM.Data
{
    public class UseWaterVolumeContinuanceTime
    {
        private double useWaterVolume;
        private double continuanceTime;

        public UseWaterVolumeContinuanceTime(double useWaterVolume, double continuanceTime)
        {
            this.useWaterVolume = useWaterVolume;
            this.continuanceTime = continuanceTime;
        }

        public double UseWaterValume
        {
            get
            {
                return useWaterVolume;
            }
            set
            {
                useWaterVolume = value;
            }
        }

        public double ContinuanceTime
        {
            get
            {
                return continuanceTime;
            }
            set
            {
                continuanceTime = value;
            }
        }
    }



    public class UseWaterVolumeContinuanceTimeCollection : List<UseWaterVolumeContinuanceTime>
    {
        public UseWaterVolumeContinuanceTimeCollection()
        {
            // A new collection already has Count 1, holding a (0, 0) pair.
            Add(new UseWaterVolumeContinuanceTime(0,0));
        }

        public override string ToString()
        {
            // An empty list throws instead of writing an empty line; durations are never written
            // here.
            if (Count == 0)
            {
                throw new Exception("데이터가 하나도 없습니다.");
            }
            
            StringBuilder content = new StringBuilder();

            foreach (UseWaterVolumeContinuanceTime time in this)
            {
                content.AppendFormat("{0} ", time.UseWaterValume.ToString("0.000"));
            }

            content.AppendLine();

            return content.ToString();
        }
    }
}
