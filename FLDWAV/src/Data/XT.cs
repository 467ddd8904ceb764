/*
 * Subclass of BaseXT that passes the count to the base constructor and supplies "XT" as its START
 * text.
 */
using DRARODOR;
using DRARODOR.Data;

namespace FLDWAV.Data
{
	class XT:BaseXT
	{
        public const string START_STRING = "XT";

        public XT( int count )
            : base( count )
        {

        }

        protected override string START
        {
            get
            {
                return START_STRING;
            }
        }
	}
}
