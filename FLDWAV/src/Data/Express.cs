/*
 * Builds one boundary-condition object per formula and runs them in order through a single
 * Calculator to produce one DataRow; Reset fills the array that Calculation walks, so it must run
 * first.
 */
using DRARODOR.COSFIM;

namespace FLDWAV.Data
{
	/// <summary>
	/// Express에 대한 요약 설명입니다.
	/// </summary>
	internal class Express : IExpress
	{
		#region Member Field
		private BaseBoundaryCondition[] boundaryCondition;

		private string fileCode;
		#endregion

		#region Constructor Method
		public Express(string fileCode, FormularCollection formularCollection )
		{
			Reset( fileCode, formularCollection );
		}
		#endregion

		#region Method
		private DataRow Calculation()
		{
			DataRow dataRow = null;
			Calculator calculator = new Calculator();

			foreach (BaseBoundaryCondition boundaryCondition in this.boundaryCondition)
			{
				// Each call receives the row returned by the previous call, starting from null.
				dataRow = calculator.Do( boundaryCondition, dataRow);
			}
			return dataRow;
		}

		private void Reset(string fileCode, FormularCollection collection)
		{
			this.fileCode = fileCode;

			if( collection.Count == 0)
			{
				return;
			}

			this.boundaryCondition = new BaseBoundaryCondition[ collection.Count ];

			for (int i = 0; i < collection.Count; i++)
			{
				this.boundaryCondition[i] = BoundaryConditionFactory.Create( this.fileCode, collection[i] );
			}
		}
		#endregion

		DataRow IExpress.Calculation()
		{
			return Calculation();
		}

		void IExpress.Reset( params object[] array )
		{
			// Keeps the stored file code and reads only the first argument.
			Reset( this.fileCode, array[ 0 ] as FormularCollection);
		}
	}
}
