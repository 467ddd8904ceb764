/*
 * Carries one diagram file's codes, model type, path and contents. CONTENTS trims on set, so
 * assigning null throws.
 */
using System;

namespace COSFIM.Provider
{
	public struct DiagramFileData
	{
		string contents;
		public string HYDCD;
		public string REGDT;
		public string DAMCD;
		public ModelType ModelType;
		public string FilePath;
		public string CONTENTS
		{
			get
			{
				return this.contents;
			}
			set
			{
				this.contents = value.Trim();
			}
		}

	}
}
