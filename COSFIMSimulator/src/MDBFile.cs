/*
 * Exposes the embedded admin database resource as bytes; the private constructor blocks instances.
 */
using System.Windows.Forms;

namespace COSFIMSimulator
{
    public class MDBFile
    {
        private MDBFile()
        {
        }

        public static byte [] MDBSourceData
        {
            get
            {
                return COSFIMSimulator.Core.Properties.Resources.admin;
            }
        }

    }
}
