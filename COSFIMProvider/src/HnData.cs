
/*
 * Groups one record of identifiers and numeric readings into a struct of public fields. The
 * constructor sets every string to null and every number to 0, and sizes the FORCRFBN array.
 */
namespace COSFIM.Provider
{
    public struct HnData
    {
        public string HYDCD;
        public string WLOBSCD;
        public string WLOBSNM;
        public double OBSRF;
        public double OBSWL;
        public double OBSQ;
        public double TOTRF;
        public double FORCPKWLWO;
        public string FORCPKWLWODT;
        public double FORCPKWLW;
        public string FORCPKWLWDT;
        public double FORCPKQWO;
        public string FORCPKQWODT;
        public double FORCPKQW;
        public string FORCPKQWDT;
        /// <summary>
        /// Copies of an HnData share this array, because copying the struct copies only the
        /// reference.
        /// </summary>
        public double[] FORCRFBN;

        public HnData(int forcrfbnCount)
        {
            HYDCD = null;
            WLOBSCD = null;
            WLOBSNM = null;
            OBSRF = 0;
            OBSWL = 0;
            OBSQ = 0;
            TOTRF = 0;
            FORCPKWLWO = 0;
            FORCPKWLWODT = null;
            FORCPKWLW = 0;
            FORCPKWLWDT = null;
            FORCPKQWO = 0;
            FORCPKQWODT = null;
            FORCPKQW = 0;
            FORCPKQWDT = null;
            // Zero-filled, with forcrfbnCount elements; a negative count throws OverflowException,
            // and default(HnData) leaves FORCRFBN null.
            FORCRFBN = new double[forcrfbnCount];
        }
    }
}
