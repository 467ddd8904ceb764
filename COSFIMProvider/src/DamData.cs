/*
 * Holds one record as a flat set of public fields: code and time-related values as strings, and
 * quantities as doubles, with no logic or validation.
 */
namespace COSFIM.Provider
{
    /// <summary>
    /// As a struct, assignment copies every field, and a default instance has null strings and zero
    /// doubles.
    /// </summary>
    public struct DamData
    {
        public string HYDCD;
        public string DAMCD;
        public string SDAMFLAG;
        public string RFSTDT;
        public string RFEDDT;
        public double OBSRF;
        public double OBSDAMWL;
        public double OBSINF;
        public double RFSHAP;
        public double FORCRF;
        public double TOTRF;
        public double BASEFL;
        public double PEAKWL;
        /// <summary>
        /// Each peak or level value is paired with a string field named with a DT suffix; nothing
        /// here checks its format.
        /// </summary>
        public string PEAKWLDT;
        public double PEAKINF;
        public string PEAKINFDT;
        public double PEAKDIS;
        public string PEAKDISDT;
        public double TOTINF;
        public double TOTDIS;
        public double RUNOFFRAT;
        public double BEFRFWL;
        public string BEFRFWLDT;
        public double BEFDISWL;
        public string BEFDISWLDT;
        public double FINDISWL;
        public string FINDISWLDT;
        public double APDIS;
        public string APDISDT;
        public double SPIL;
        public double FLCTLQ;
        public double FLCTLRAT;
        public double FLCTLUSER;
        public double DISRAT;
        public double STORAT;
        public double OBSTUB;
        public double OBSSPL;
        public double PEAKTUB;
        public double PEAKSPL;

    }
}
