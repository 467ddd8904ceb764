/*
 * Bundles a name, a jagged array of values, an index and two integer settings into one struct; the
 * constructor stores the passed values as they are.
 */
using System;

namespace COSFIM.Provider
{
    public struct ParameterData
    {
        public int ValidityRainfall;
        public int ChannelTraceMethod;
        public string Name;
        /// <summary>
        /// Jagged array, so inner arrays may differ in length or be null.
        /// </summary>
        public double[][] Parameter;
        public int Index;


        public ParameterData(String name, double[][] parameter, int index, int validityRainfall, int channelTraceMethod)
        {
            this.Name = name;
            this.Parameter = parameter;
            this.Index = index;
            this.ValidityRainfall = validityRainfall;
            this.ChannelTraceMethod = channelTraceMethod;
        }
    }
}
