using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using FLDWAV.IO;

namespace FLDWAV.Data
{
	/// <summary>
	/// 주요지점목록을 나타냅니다.
	/// </summary>
	public class PrimaryPointSortedList : IEnumerable<PrimaryPoint>, DRARODOR.Data.IDataObject
	{
		/// <summary>
		/// 주요지점목록의 시작점을 나타내는 문자열입니다.
		/// </summary>
		const string START = "#주요지점";

		/// <summary>
		/// Keyed by section number, so enumeration and Values always run in ascending section
		/// order, whatever order points were added or read in.
		/// </summary>
		private SortedList<int, PrimaryPoint> innerList = new SortedList<int, PrimaryPoint>();

		/// <summary>
		/// 지정한 주요지점을 추가 합니다.
		/// </summary>
		/// <param name="point">추가할 주요지점 객체입니다.</param>
		public void Add(PrimaryPoint point)
		{
			// Throws if a point with the same section number is already present; duplicates are
			// never merged.
			innerList.Add(point.SectionNumber, point);
		}
		/// <summary>
		/// 지정한 주요지점을 제거 합니다.
		/// </summary>
		/// <param name="point">제거할 주요지점 객체입니다.</param>
		public void Remove(PrimaryPoint point)
		{
			innerList.Remove(point.SectionNumber);
		}

		/// <summary>
		/// The index is a position in section-number order, not a section number.
		/// </summary>
		public void RemoveAt(int index)
		{
			innerList.RemoveAt(index);
		}
		/// <summary>
		/// 내부 컬렉션이 지정한 단면번호를 포함하고 있는지 여부를 확인합니다.
		/// </summary>
		/// <param name="sectionNumber">단면번호입니다.</param>
		/// <returns>내부배열에 지정한 지점번호가 포함되어 있는지 여부입니다.</returns>
		public bool ContainsKey(int sectionNumber)
		{
			return innerList.ContainsKey(sectionNumber);
		}

		/// <summary>
		/// Returns the position in sorted order, usable with RemoveAt; throws when no point has
		/// that section number.
		/// </summary>
		public int GetIndex(int sectionNumber)
		{
			for(int i = 0; i < innerList.Count; i++)
			{
				if (innerList.Values[i].SectionNumber == sectionNumber)
					return i;
			}

			throw new ArgumentException("지정 단면번호를 갇는 주요지점이 존재하지 않습니다.");
		}

		/// <summary>
		/// 문자열 배열을 해석합니다.
		/// </summary>
		/// <param name="lines">해석할 문자열 배열입니다.</param>
		internal void Parse(string[] lines)
		{
			this.innerList.Clear();
			int index = LineHelper.GetLineIndex(lines, START);
			SubParse(lines, index);
		}

		private void SubParse(string[] lines, int index)
		{
			// The count is taken from the last whitespace-separated item of the header line.
			string line = lines[index];//#주요지점 : 23개 9
			int count = 0;
			string[] items = line.Split(
				new char[] { ' ', '\t' }, 
				StringSplitOptions.RemoveEmptyEntries);

			count = int.Parse(items[items.Length - 1]);

			// Skips the header, the dashed rule, the column titles and the second rule; the loop
			// advances once more before reading the first point.
			index += 3;
			do
			{
				index++;
				PrimaryPoint point;
				// Stops at the first line that does not parse, so a short list leaves fewer points
				// than the header count.
				if (PrimaryPoint.TryParse(lines[index], out point) == false)
					break;
				Add(point);
			}while(this.innerList.Count != count);
		}
		/// <summary>
		/// 해당 객체의 문자열 형태 표현을 반환합니다.
		/// </summary>
		/// <returns>해당객체의 문자열 형태입니다.</returns>
		public override string ToString()
		{
			string split = "--------------------------------------------------------------------------------------";
			// Capacity is only a size hint; 84 characters per point is an estimate of one
			// formatted row.
			StringBuilder str = new StringBuilder(128 + split.Length * 3 + 84 * this.Count);
			str.Append(START);
			str.Append(" : ");
			// Writes the same header shape that SubParse reads back: the count as the last item.
			str.AppendLine(Count.ToString());
			str.AppendLine(split);
			str.AppendLine("단면번호    이  름      영점표고      주의보    경보    계획      연계모형수위국번호");
			str.AppendLine(split);
			foreach (PrimaryPoint item in this)
			{
				str.Append(item.ToString());
			}

			str.AppendLine(split);
			return str.ToString();
		}
		/// <summary>
		/// 내부 배열의 원소 개수를 가져옵니다.
		/// </summary>
		public int Count
		{
			get { return this.innerList.Count; }
		}
		/// <summary>
		/// 주요지점 객체 컬렉션을 가져옵니다.
		/// </summary>
		public IList<PrimaryPoint> Values
		{
			get { return this.innerList.Values; }
		}
		/// <summary>
		/// 지정한 단면번호에 해당하는 주요지점을 가져옵니다.
		/// </summary>
		/// <param name="sectionNumber">단면번호입니다.</param>
		/// <returns>지정한 단면번호를 가진 주요지점입니다. 없으면 null입니다.</returns>
		public PrimaryPoint this[int sectionNumber]
		{
			get 
			{
				if (this.ContainsKey(sectionNumber) == false)
					return null;

				return innerList[sectionNumber];
			}
		}

		internal double LastWaterSurfaceElevation
		{
			// Takes the point with the highest section number; throws when the list is empty.
			get { return Values[Count - 1].WaterSurfaceElevation; }
		}
		#region IEnumerable<PrimaryPoint> 멤버입니다.

		/// <summary>
		/// 주요지점 컬렉션의 열거자를 반환합니다.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<PrimaryPoint> GetEnumerator()
		{
			return this.innerList.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable 멤버입니다.

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		internal static PrimaryPointSortedList Parse(string filePath)
		{
			PrimaryPointSortedList list = new PrimaryPointSortedList();
			DRARODOR.TextStreamReader reader = (DRARODOR.TextStreamReader)DRARODOR.IO.StreamReader.Open(filePath);
			list.Parse(reader.ReadLines());
			
			return list;
		}
	}
}
