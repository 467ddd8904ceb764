using DRARODOR.COSFIM;

namespace FLDWAV.Data
{
	/// <summary>
	/// 다목적댐 유입량 정보 파일(EK) - 이벤트 기준년
	/// </summary>
	class FKEK : BaseXT
	{
		public const string START_STRING = "FKEC";
		public FKEK(int count) : base(count) { }

		/// <summary>
		/// Header keyword the base class searches for when locating this block in the input file.
		/// </summary>
		protected override string START
		{
			get { return START_STRING; }

		}
	}
}
