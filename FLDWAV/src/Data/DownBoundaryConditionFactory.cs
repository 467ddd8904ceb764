/*
 * Picks and builds the downstream boundary condition object for a DownStreamType, passing the file
 * code, start date, count and time unit to every variant.
 */
using System;

namespace FLDWAV.Data
{
    internal class DownBoundaryConditionFactory
    {
        public static BaseDownBoundaryCondition Create(string fileCode, string name, DownStreamType type, DateTime date, int count, int timeUnit)
        {
            switch (type)
            {
                case DownStreamType.Forecast:
                // Any value not listed below also falls back to a Forecast condition.
                default:
                    {
                        return new ForecastCondition(fileCode, date, count, timeUnit);
                    }
                case DownStreamType.ForecastReal:
                    {
                        return new ForecastRealCondition(fileCode, date, count, timeUnit);
                    }
                case DownStreamType.FldwavResult:
                    {
                        // Here name must hold an integer section number, or int.Parse throws.
                        return new FldwavResultCondition(int.Parse(name), fileCode, date, count, timeUnit);
                    }
                case DownStreamType.CosfimResult:
                    {
                        // The name is passed unchanged as the station identifier.
                        return new CosfimResultCondition(name, fileCode, date, count, timeUnit);
                    }
            }
        }
    }
}
