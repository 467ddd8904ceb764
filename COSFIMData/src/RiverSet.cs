/*
 * Loads the river basins listed in a BASIN.SPEC file, tracks which basin is current, and defines
 * the case-study discharge pattern block and the enums used by the option data. RiverSet creates
 * one River for each spec entry and passes itself to each one. It also holds an NDamData and an
 * NDANORD, and ReLoad, the CurrentRiver setter and the NData setter keep ndata in step with the
 * current river. Every lookup walks the rivers in array order through GetEnumerator and returns
 * the first match. DamPattern reads and writes a block of twenty-two volume rows followed by one
 * shared duration row. Many enum members are aliases with the same numeric value, so they compare
 * as equal.
 */
using System;
using System.Collections;

using DRARODOR.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;

namespace COSFIM.Data
{
	/// <summary>
	/// Owns the array of basins and the shared time, mode and download state. Most members either
	/// loop over every river or act on currentRiver.
	/// </summary>
	public class RiverSet : IEnumerable , IDataObject
	{
		/// <summary>
		/// Sized once in the constructor to the spec entry count. ReLoad updates these River
		/// objects in place and never resizes the array.
		/// </summary>
		private River[]	rivers;
		/// <summary>
		/// Set to the first river at construction. After that it changes only through the
		/// CurrentRiver setter, which also updates ndata.
		/// </summary>
		private River	currentRiver;
		/// <summary>
		/// Created from the first river's water system code and dam count. The CurrentRiver setter
		/// and ReLoad refresh it when the current river changes or is reloaded.
		/// </summary>
		private NDamData ndata;
		private NDANORD nDANORD;
		
		/// <summary>
		/// Reads the spec file, builds a River for each entry in spec order, makes the first one
		/// current, then creates ndata and nDANORD from it. An empty spec throws before any field
		/// is set.
		/// </summary>
		public RiverSet()
		{
			// The spec path is fixed, so the file must exist at exactly this location on the
			// machine.
			BasinSPECReader basinSpecReader = new BasinSPECReader( "C:\\COSFIM\\GUI\\BASIN.SPEC" );
			
			// Stopping here on zero entries guarantees that rivers[0] exists. The currentRiver
			// lookups below rely on that.
			if( basinSpecReader.Count == 0 )
			{
				throw new ArgumentNullException( "basinSpecReader", "수계가 존재하지 않습니다." );
			}

			rivers = new River[basinSpecReader.Count];
			for( int i = 0; i < basinSpecReader.Count; i++ )
			{
				// Each River receives this set as its parent. Spec index i becomes array index i,
				// and that order decides which river wins every first-match lookup.
				rivers[i] = new River( basinSpecReader[i], this );
			}

			if( rivers.Length > 0 ) currentRiver = rivers[0];

			// ndata starts in SINGL mode with the first river's water system code and dam count.
			// The leading 1 is passed through unchanged.
			ndata = new NDamData( 1, currentRiver.HData.WaterSystemCode, ImitationMode.SINGL , currentRiver.DamCount );
			nDANORD = new COSFIM.Data.NDANORD();
		}

		/// <summary>
		/// Rereads the spec file and hands each existing river the entry that has the same name. It
		/// then refreshes ndata with the current river's dam count and rereads nDANORD. Spec
		/// entries with new names are not added.
		/// </summary>
		public void ReLoad()
		{
			BasinSPECReader basinSpecReader = new BasinSPECReader( "C:\\COSFIM\\GUI\\BASIN.SPEC" );

			if( basinSpecReader.Count == 0 )
			{
				// An empty spec throws here before any river changes, so a failed reload leaves
				// the earlier data untouched.
				throw new NullReferenceException( "수계가 존재하지 않습니다." );
			}

			foreach( River river in this )
			{
				// Entries are matched by river name, not by position, so reordering the spec file
				// does not mix up the rivers.
				river.ReLoad( basinSpecReader[ river.Name ] );
			}
			ndata.ReLoad( currentRiver.DamCount );
			nDANORD.Read();
		}

		/// <summary>
		/// Copies the current river's start, current and end times to every river, including the
		/// current river itself. Each river gets its own new SimpleDateTime objects, so later edits
		/// to one river's times do not reach the others through a shared reference.
		/// </summary>
		public void TimeInit()
		{
			SimpleDateTime startTime  = this.currentRiver.StartTime;
			SimpleDateTime currentTime = this.currentRiver.CurrentTime;
			SimpleDateTime endTime    = this.currentRiver.EndTime;

			foreach( River river in this )
			{
				river.StartTime	   = new SimpleDateTime( startTime );
				river.CurrentTime  = new SimpleDateTime( currentTime );
				river.EndTime	   = new SimpleDateTime( endTime );
			}
		}

		/// <summary>
		/// Asks each river in array order and returns the first non-null result. If two rivers hold
		/// the same code, the river with the lower index wins. Returns null when no river matches.
		/// </summary>
		public BaseOptionData GetOptionData( int code )
		{
			BaseOptionData tempBaseOption;

			foreach( River river in this )
			{
				tempBaseOption = river.GetData( code );
				if( tempBaseOption != null ) return tempBaseOption;
			}

			return null;
		}

		/// <summary>
		/// Searches by name, with the same first-match-in-array-order rule and the same null result
		/// when nothing matches.
		/// </summary>
		public BaseOptionData GetOptionData( string name )
		{
			BaseOptionData tempBaseOption;

			foreach( River river in this )
			{
				tempBaseOption = river.GetData( name );
				if( tempBaseOption != null ) return tempBaseOption;
			}

			return null;
		}

		/// <summary>
		/// Passes the key to each river's TryGetData and returns the first non-null answer.
		/// </summary>
		public BaseOptionData TryGetOptionData( string key )
		{
			BaseOptionData tempBaseOption;

			foreach( River river in this )
			{
				tempBaseOption = river.TryGetData( key );
				if( tempBaseOption != null ) return tempBaseOption;
			}

			return null;
		}

		/// <summary>
		/// Searches by the database code through each river's GetDBToData, first match wins.
		/// </summary>
		public BaseOptionData GetOptionDataFromDBCode( int code )
		{
			BaseOptionData tempBaseOption;

			foreach( River river in this )
			{
				tempBaseOption = river.GetDBToData( code );
				if( tempBaseOption != null ) return tempBaseOption;
			}

			return null;
		}

		/// <summary>
		/// Returns the first river whose Code equals the argument, or null. Duplicate codes resolve
		/// to the lower index.
		/// </summary>
		public River GetRiver( int code )
		{
			foreach( River river in this )
			{
				if( river.Code == code ) return river;
			}

			return null;
		}

		/// <summary>
		/// Uses exact string equality on Name and returns null when nothing matches.
		/// </summary>
		public River GetRiver( string name )
		{
			foreach( River river in this )
			{
				if( river.Name == name ) return river;
			}

			return null;
		}

		/// <summary>
		/// Matches when the key appears anywhere in the river's name. For example, with rivers
		/// named "AB" and "ABC", the key "AB" returns whichever of the two comes first in the
		/// array.
		/// </summary>
		public River TryGetRiver( string key )
		{
			foreach( River river in this )
			{
				if( river.Name.IndexOf( key ) > -1 ) return river;
			}

			return null;
		}

		/// <summary>
		/// Returns the first non-null file code that any river reports for the name, or null.
		/// </summary>
		public string GetFileCode( string name )
		{
			string str;

			foreach( River river in this )
			{
				str = river.GetFileCode( name );
				if( str != null ) return str;
			}

			return null;
		}

		/// <summary>
		/// For each index in turn, checks the river's own HData code first and then the codes of
		/// its option data, so an earlier river wins even on a match inside its options. For
		/// example, if river 0 has no match and an option of river 1 has code 5, GetRiverIndex(5)
		/// returns 1.
		/// </summary>
		public int GetRiverIndex( int number )
		{
			for ( int i = 0; i < Count; i++ )
			{
				if ( this[i].HData.WaterSystemCode == number ) return i;
				foreach ( OptionData optionData in this[i] )
				{
					if ( optionData.WaterSystemCode == number ) return i;
				}
				
			}

			// Throws instead of returning -1, so callers must catch the exception or know the code
			// exists.
			throw new NullReferenceException ( "지정 수계코드와 동일한 수계코드를 가지는 유역이 존재하지 않습니다." );
		}

		/// <summary>
		/// True only when ndata.Number is zero. The CurrentRiver setter sets that number from the
		/// new river's first option data.
		/// </summary>
		public bool IsMultiWaterSystem()
		{
			return ndata.Number == 0;
		}

		/// <summary>	
		/// 수계 Array의 index로 의해 값을 read와 write 합니다. 
		/// </summary>		
		public River this[int index]
		{
			get { return rivers[index]; }
			set { rivers[index] = value; }
		}

		/// <summary>
		/// The getter returns null for an unknown name. The setter replaces the first river with a
		/// matching name and silently does nothing when no name matches.
		/// </summary>
		public River this[string name]
		{
			get { return GetRiver( name ); }
			set
			{
				for ( int i = 0; i < Count; i++ )
				{
					if ( this[i].Name == name )
					{
						this[i] = value;
						return;
					}
				}
			}
		}

		public River CurrentRiver
		{
			get { return currentRiver; }
			// The order matters here. Shared settings are copied from the old river to the new
			// one, the old river's Mode goes into ndata, and only then does the current river
			// change and ndata get reloaded from the new river.
			set
			{
				//DownLoad가 됐을때 데이타가 유지되게하기 위해 여기서 DownLoad정보를 리셋시킴
				if( currentRiver.Name != value.Name )
					IsDownLoadFlag = false;

				// These copies carry the time window, time unit, forecasting and other run
				// settings over to the new river, so switching rivers keeps the current run
				// settings.
				value.StartTime   = currentRiver.StartTime;
				value.CurrentTime = currentRiver.CurrentTime;
				value.EndTime	= currentRiver.EndTime;
				value.TimeUnit	= currentRiver.TimeUnit;
				value.IsRDS		= currentRiver.IsRDS;
				value.Forecasting = currentRiver.Forecasting;
				value.IsUnityPart			= currentRiver.IsUnityPart;
				value.TotalHour				= currentRiver.TotalHour;

				// This reads the Mode of the outgoing river, because currentRiver still points to
				// it until the next statement.
				ndata.Mode = currentRiver.Mode;
				//현재선택된 River를 바꾼다.
				currentRiver = value;
				// Data[0] must exist on the new river, otherwise this line fails after
				// currentRiver has already changed.
				ndata.WaterSystemNumber = currentRiver.HData.WaterSystemCode;
				ndata.Number = currentRiver.Data[0].WaterSystemCode;
				ndata.ReLoad( currentRiver.DamCount );
			}
		}

		/// <summary>
		/// Equals the number of spec entries read at construction, since nothing resizes the array.
		/// </summary>
		public int Count
		{
			get { return rivers.Length; }
		}

		/// <summary>
		/// Write-only. Assigning a value pushes it to every river, which is why switching to a
		/// river with a different name clears the flag on all of them.
		/// </summary>
		public bool IsDownLoadFlag
		{
			//CurrentRiver를 따로 계산하지 않을것이기 때문에 각 River별로 다운받은 정보를 최신화 해주도록 한다.
			set
			{
				foreach( River r in this )
				{
					 r.IsDownLoadFlag= value; 
				}
			}
		}
		public NDamData NData
		{
			get { return ndata; }
			// After replacing ndata, the current river's CurrentData is looked up by the new
			// object's Number. A caller must therefore set Number correctly before assigning.
			set
			{
				ndata = value;
				currentRiver.CurrentData = currentRiver.GetData(  value.Number );
			}
		}
		#region NDANORD 
		public COSFIM.Data.NDANORD NDANORD
		{
			get
			{
				return nDANORD;
			}
			set
			{
				nDANORD = value;
			}
		}
		#endregion

		#region IEnumerable 멤버

		/// <summary>
		/// Enumerates the backing array in index order. Every foreach in this class goes through
		/// here, so a river placed with an indexer setter shows up in later lookups at once.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return rivers.GetEnumerator();
		}
		#endregion
	}

	// PDS Case Study에 대한 방류 패턴
	// 사용수량, 지속 기간에 대한 방류 방식을 입력
	public class DamPattern : IDataObject
	{
		/// <summary>
		/// The twenty-two collections always have the same length, because Parse clears and refills
		/// all of them together. Index i means the same step in each collection.
		/// </summary>
		private UseWaterVolumeContinuanceTimeCollection selectOperation = new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection generationQ = new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ1		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ2		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ3		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ4		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ5		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ6		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ7		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ8		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ9		= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ10	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ11	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ12	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ13	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ14	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ15	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ16	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ17	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ18	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ19	= new UseWaterVolumeContinuanceTimeCollection();
		private UseWaterVolumeContinuanceTimeCollection spillQ20	= new UseWaterVolumeContinuanceTimeCollection();
		/// <summary>
		/// False when the count is zero, or when there is one step whose duration is 0.0. ToString
		/// then writes the fixed default block instead of the collections.
		/// </summary>
		private bool isAccept;

		/// <summary>
		/// Reads a step count, resets every collection to that many zeroed entries, and fills the
		/// volumes one collection per Validate call in field order. A final row of durations is
		/// shared by all collections. Any failure is rethrown as an IOException that carries the
		/// indexer position reached.
		/// </summary>
		public void Parse( string[] lines, ref int indexer )
		{
			try
			{
				//0.갯수 
				string[] values = null;
				// Only the first value of this row is used, as the step count for every
				// collection.
				values = ValidateHelper.Validate( lines, ref indexer, 1 );

				selectOperation.Clear();
				generationQ.Clear();
				spillQ1.Clear();
				spillQ2.Clear();
				spillQ3.Clear();
				spillQ4.Clear();
				spillQ5.Clear();
				spillQ6.Clear();
				spillQ7.Clear();
				spillQ8.Clear();
				spillQ9.Clear();
				spillQ10.Clear();
				spillQ11.Clear();
				spillQ12.Clear();
				spillQ13.Clear();
				spillQ14.Clear();
				spillQ15.Clear();
				spillQ16.Clear();
				spillQ17.Clear();
				spillQ18.Clear();
				spillQ19.Clear();
				spillQ20.Clear();

				// A count of 0 or less adds no entries, so the later rows expect zero values and
				// isAccept stays false.
				for( int i = 0; i < int.Parse( values[0] ); i++ )
				{
					selectOperation.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					generationQ.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ1.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ2.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ3.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ4.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ5.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ6.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ7.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ8.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ9.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ10.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ11.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ12.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ13.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ14.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ15.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ16.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ17.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ18.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ19.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
					spillQ20.Add( new UseWaterVolumeContinuanceTime(0.0, 0) );
				}

				isAccept = ( ( selectOperation.Count > 0 ) ? true : false );
				
				//1.방류규칙곡   Usage Water Volume( NDAM * 21) 
				//최대 release 
				values = ValidateHelper.Validate( lines, ref indexer, selectOperation.Count );
				for( int i = 0; i < values.Length; i++ )
					selectOperation[i].UseWaterValume = double.Parse( values[i] );

				//2.발전계획   Usage Water Volume( NDAM * 21) 
				values = ValidateHelper.Validate( lines, ref indexer, generationQ.Count );
				for( int i = 0; i < values.Length; i++ )
					generationQ[i].UseWaterValume = double.Parse( values[i] );

				//3.여수로      Usage Water Volume( NDAM * 21) 
				values = ValidateHelper.Validate( lines, ref indexer, spillQ1.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ1[i].UseWaterValume = double.Parse( values[i] );
				
				values = ValidateHelper.Validate( lines, ref indexer, spillQ2.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ2[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ3.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ3[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ4.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ4[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ5.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ5[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ6.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ6[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ7.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ7[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ8.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ8[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ9.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ9[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ10.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ10[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ11.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ11[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ12.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ12[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ13.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ13[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ14.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ14[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ15.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ15[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ16.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ16[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ17.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ17[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ18.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ18[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ19.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ19[i].UseWaterValume = double.Parse( values[i] );

				values = ValidateHelper.Validate( lines, ref indexer, spillQ20.Count );
				for( int i = 0; i < values.Length; i++ )
					spillQ20[i].UseWaterValume = double.Parse( values[i] );

				//4.지속시간   Usage Water Volume( NDAM * 21) 
				values = ValidateHelper.Validate( lines, ref indexer, selectOperation.Count );
				for( int i = 0; i < values.Length; i++ )
				{
					selectOperation[i].ContinuanceTime = double.Parse( values[i] );
					generationQ[i].ContinuanceTime = double.Parse( values[i] );
					spillQ1[i].ContinuanceTime = double.Parse( values[i] );
					spillQ2[i].ContinuanceTime = double.Parse( values[i] );
					spillQ3[i].ContinuanceTime = double.Parse( values[i] );
					spillQ4[i].ContinuanceTime = double.Parse( values[i] );
					spillQ5[i].ContinuanceTime = double.Parse( values[i] );
					spillQ6[i].ContinuanceTime = double.Parse( values[i] );
					spillQ7[i].ContinuanceTime = double.Parse( values[i] );
					spillQ8[i].ContinuanceTime = double.Parse( values[i] );
					spillQ9[i].ContinuanceTime = double.Parse( values[i] );
					spillQ10[i].ContinuanceTime = double.Parse( values[i] );
					spillQ11[i].ContinuanceTime = double.Parse( values[i] );
					spillQ12[i].ContinuanceTime = double.Parse( values[i] );
					spillQ13[i].ContinuanceTime = double.Parse( values[i] );
					spillQ14[i].ContinuanceTime = double.Parse( values[i] );
					spillQ15[i].ContinuanceTime = double.Parse( values[i] );
					spillQ16[i].ContinuanceTime = double.Parse( values[i] );
					spillQ17[i].ContinuanceTime = double.Parse( values[i] );
					spillQ18[i].ContinuanceTime = double.Parse( values[i] );
					spillQ19[i].ContinuanceTime = double.Parse( values[i] );
					spillQ20[i].ContinuanceTime = double.Parse( values[i] );
				}
				// This catches the placeholder block that ToString writes when not accepted. For
				// example, count 1 with duration 0.0 parses back to isAccept false, so the default
				// round-trips.
				if( selectOperation.Count == 1 && selectOperation[0].ContinuanceTime == 0.0 )
					isAccept = false;
			}
			catch( Exception e )
			{
				// The exception keeps the original message and inner exception and adds the
				// indexer position, so a caller can locate the bad input.
				throw new IOException( e.Message, e, indexer );
			}
		}

		/// <summary>
		/// Writes the layout that Parse reads: the count, twenty-two volume rows, then the duration
		/// row taken from selectOperation. Every value uses the "0.0" format with a trailing space.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// When accepted, values are rounded to one decimal. For example, a volume of 12.34 is
			// written as "12.3" and reads back as 12.3, so fine precision is lost.
			if( isAccept )
			{
				sb.Append( selectOperation.Count );
				sb.AppendLine();
				
				for( int i = 0; i < selectOperation.Count; i++ )
				{
					sb.Append( selectOperation[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < generationQ.Count; i++ )
				{
					sb.Append( generationQ[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ1.Count; i++ )
				{
					sb.Append( spillQ1[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ2.Count; i++ )
				{
					sb.Append( spillQ2[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ3.Count; i++ )
				{
					sb.Append( spillQ3[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ4.Count; i++ )
				{
					sb.Append( spillQ4[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ5.Count; i++ )
				{
					sb.Append( spillQ5[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ6.Count; i++ )
				{
					sb.Append( spillQ6[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ7.Count; i++ )
				{
					sb.Append( spillQ7[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ8.Count; i++ )
				{
					sb.Append( spillQ8[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ9.Count; i++ )
				{
					sb.Append( spillQ9[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ10.Count; i++ )
				{
					sb.Append( spillQ10[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ11.Count; i++ )
				{
					sb.Append( spillQ11[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ12.Count; i++ )
				{
					sb.Append( spillQ12[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ13.Count; i++ )
				{
					sb.Append( spillQ13[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ14.Count; i++ )
				{
					sb.Append( spillQ14[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ15.Count; i++ )
				{
					sb.Append( spillQ15[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ16.Count; i++ )
				{
					sb.Append( spillQ16[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ17.Count; i++ )
				{
					sb.Append( spillQ17[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ18.Count; i++ )
				{
					sb.Append( spillQ18[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ19.Count; i++ )
				{
					sb.Append( spillQ19[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
				for( int i = 0; i < spillQ20.Count; i++ )
				{
					sb.Append( spillQ20[i].UseWaterValume.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();

				// Only selectOperation's durations are written. That matches Parse, which copies a
				// single duration row into every collection.
				for( int i = 0; i < selectOperation.Count; i++ )
				{
					sb.Append( selectOperation[i].ContinuanceTime.ToString( "0.0" ) );
					sb.Append( " " );
				}
				sb.AppendLine();
			}
			else
			{
				// The default block is a count of 1, then twenty-three lines of "0.0": twenty-two
				// volume rows plus one duration row. Parse therefore reads it back as one step
				// with duration 0.0 and isAccept false.
				sb.Append(1);
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
				sb.Append("0.0");
				sb.AppendLine();
			}

			return sb.ToString();
		}

		/// <summary>
		/// The getters return the live collections, so edits made by callers go straight into what
		/// ToString writes.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SelectOperation
		{
			get { return this.selectOperation; }
		}

		public UseWaterVolumeContinuanceTimeCollection GenerationQ
		{
			get { return this.generationQ; }
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ1
		{
			get { return this.spillQ1; }
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ2
		{
			get { return this.spillQ2; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ3
		{
			get { return this.spillQ3; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ4
		{
			get { return this.spillQ4; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ5
		{
			get { return this.spillQ5; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ6
		{
			get { return this.spillQ6; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ7
		{
			get { return this.spillQ7; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ8
		{
			get { return this.spillQ8; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ9
		{
			get { return this.spillQ9; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ10
		{
			get { return this.spillQ10; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ11
		{
			get { return this.spillQ11; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ12
		{
			get { return this.spillQ12; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ13
		{
			get { return this.spillQ13; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ14
		{
			get { return this.spillQ14; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ15
		{
			get { return this.spillQ15; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ16
		{
			get { return this.spillQ16; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ17
		{
			get { return this.spillQ17; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ18
		{
			get { return this.spillQ18; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ19
		{
			get { return this.spillQ19; }	
		}

		public UseWaterVolumeContinuanceTimeCollection SpillQ20
		{
			get { return this.spillQ20; }	
		}

		/// <summary>
		/// Setting this to true while the collections are empty makes ToString write a count of 0
		/// and empty rows.
		/// </summary>
		public bool IsAccept
		{
			get { return isAccept; }
			set { isAccept = value; }
		}
	}

	/// <summary>
	/// Starts at 1, so SectionAverage and AverageInterval both equal 2, and the default 0 is not a
	/// named member.
	/// </summary>
	public enum StandardEquation
	{
		FullSection = 1,
		SectionAverage,
		/// <summary>
		/// 구간 평균 표준오차 (SectionAverage 와 같은 값)
		/// </summary>
		AverageInterval = SectionAverage
	}

	public enum OptimMethod
	{
		/// <summary>
		/// Starts at 1. The three methods are 1, 2 and 3, and 0 is unnamed.
		/// </summary>
		GOLDON_SEARCH = 1,
		PATTERN_SEARCH,
		SCE_METHOD
	}

	/// <summary>
	/// BACUS_IN.OPT 에는 이름으로 쓰이므로 처음 선언된 SIMUL, OPTIM 이 파일에 쓰이는 이름입니다.
	/// </summary>
	public enum BacusMode
	{
		/// <summary>
		/// Aliased names compare equal, so Simulation == SIMUL and Scenario == Optimization ==
		/// OPTIM. A switch cannot list two aliases as separate cases.
		/// </summary>
		SIMUL = 0,
		OPTIM,
		/// <summary>
		/// 모의 (SIMUL 과 같은 값)
		/// </summary>
		Simulation = SIMUL,
		/// <summary>
		/// 최적방류 (OPTIM 과 같은 값)
		/// </summary>
		Optimization = OPTIM,
		/// <summary>
		/// sce.OPT 를 쓰는 최적화 (OPTIM 과 같은 값)
		/// </summary>
		Scenario = OPTIM
	}

	public enum ValidityRainfall
	{
		/// <summary>
		/// Only two distinct values exist. Every alias below equals either 1 (F1_Rsa) or 2
		/// (SCS_CN).
		/// </summary>
		F1_Rsa = 1,
		SCS_CN,
		/// <summary>
		/// IA has the same value as SCS_CN, 2.
		/// </summary>
		IA = SCS_CN,
		/// <summary>
		/// 기본값 (F1_Rsa 와 같은 값)
		/// </summary>
		Y = F1_Rsa,
		/// <summary>
		/// F1, Rsa 를 쓰는 방법 (F1_Rsa 와 같은 값)
		/// </summary>
		F1_R = F1_Rsa,
		/// <summary>
		/// F1, Rsa 를 쓰는 방법 (F1_Rsa 와 같은 값)
		/// </summary>
		SCS = F1_Rsa,
		/// <summary>
		/// F1, Rsa 를 쓰는 방법 (F1_Rsa 와 같은 값)
		/// </summary>
		TankModel = F1_Rsa,
		/// <summary>
		/// IA, CN 을 쓰는 방법 (SCS_CN 과 같은 값)
		/// </summary>
		IA_CN = SCS_CN,
		/// <summary>
		/// IA, CN 을 쓰는 방법 (SCS_CN 과 같은 값)
		/// </summary>
		CN = SCS_CN,
		/// <summary>
		/// IA, CN 을 쓰는 방법 (SCS_CN 과 같은 값)
		/// </summary>
		FixedLossRate = SCS_CN
	}

	public enum ChannelTraceMethod
	{
		/// <summary>
		/// Three distinct values, 1 to 3. Each alias below takes the value of the method it names.
		/// </summary>
		저류함수법 = 1,
		Muskingum,
		Muskingum_Cunge,
		/// <summary>
		/// 기본값, 매개변수 K', P', Tl' (저류함수법과 같은 값)
		/// </summary>
		Nomal = 저류함수법,
		/// <summary>
		/// 매개변수 K', P', Tl' (저류함수법과 같은 값)
		/// </summary>
		KW = 저류함수법,
		/// <summary>
		/// 매개변수 K', P', Tl' (저류함수법과 같은 값)
		/// </summary>
		KOR = 저류함수법,
		/// <summary>
		/// 매개변수 K', P', Tl' (저류함수법과 같은 값)
		/// </summary>
		MuskingumLinear = 저류함수법,
		/// <summary>
		/// 매개변수 RMK, RMX, RMN (Muskingum 과 같은 값)
		/// </summary>
		RM = Muskingum,
		/// <summary>
		/// 매개변수 RMK, RMX, RMN (Muskingum 과 같은 값)
		/// </summary>
		CMSCIP = Muskingum,
		/// <summary>
		/// 매개변수 RMK, RMX, RMN (Muskingum 과 같은 값)
		/// </summary>
		MuskingumNonLinear = Muskingum,
		/// <summary>
		/// 매개변수 RMC (Muskingum_Cunge 와 같은 값)
		/// </summary>
		RM2 = Muskingum_Cunge,
		/// <summary>
		/// 매개변수 RMC (Muskingum_Cunge 와 같은 값)
		/// </summary>
		MSKCD = Muskingum_Cunge,
		/// <summary>
		/// 매개변수 RMC (Muskingum_Cunge 와 같은 값)
		/// </summary>
		MuskingumChunNonLinear = Muskingum_Cunge
	}

	/// <summary>
	/// 모의 모드. NDAM.OPT 에는 이름으로 쓰이므로, 같은 값의 이름 가운데 처음 선언된 이름
	/// (SINGL, INDEP, SYSTM, SYSTR) 이 파일에 쓰이는 이름입니다. 뒤의 이름들은 같은 모드를
	/// 부르는 다른 이름이며 읽을 때는 모두 받아들입니다.
	/// </summary>
	public enum ImitationMode
	{
		/// <summary>
		/// 단독
		/// </summary>
		SINGL,
		/// <summary>
		/// 수계 전체
		/// </summary>
		INDEP,
		/// <summary>
		/// 모의 연계
		/// </summary>
		SYSTM,
		/// <summary>
		/// 연속 모의
		/// </summary>
		SYSTR,
		/// <summary>
		/// 여러 수계를 함께 계산할 때 NDAM.OPT 에 쓰는 모드
		/// </summary>
		Normal,
		/// <summary>
		/// 시뮬레이터 : 하류 즉시 계산
		/// </summary>
		Instant,
		/// <summary>
		/// 시뮬레이터 : 댐 유입량 예측
		/// </summary>
		Forecast,
		/// <summary>
		/// 시뮬레이터 : 옵션 입력
		/// </summary>
		Input,
		/// <summary>
		/// 시뮬레이터 관리자 : 댐 계산
		/// </summary>
		Allocation,
		/// <summary>
		/// 시뮬레이터 관리자 : 하류 계산
		/// </summary>
		Generation,

		// 단독 (SINGL 과 같은 값)
		STAND = SINGL,
		/// <summary>
		/// All aliases in this group equal SINGL, 0, so a test for any of them matches the others
		/// too.
		/// </summary>
		D0 = SINGL,
		Single = SINGL,
		Dam = SINGL,
		HDAM = SINGL,
		Simulation = SINGL,

		// 수계 전체 (INDEP 과 같은 값)
		Sequence = INDEP,
		/// <summary>
		/// These aliases equal INDEP, 1.
		/// </summary>
		Flood = INDEP,
		BarrageMode = INDEP,
		AWLOBS = INDEP,
		Determination = INDEP,

		// 모의 연계 (SYSTM 과 같은 값)
		Associated = SYSTM,
		/// <summary>
		/// These aliases equal SYSTM, 2.
		/// </summary>
		Sync = SYSTM,
		LinkMode = SYSTM,
		AWLUP = SYSTM,
		Connection = SYSTM,

		// 연속 모의 (SYSTR 과 같은 값)
		Continuty = SYSTR,
		/// <summary>
		/// These aliases equal SYSTR, 3. Normal through Generation hold the distinct values 4 to 9.
		/// </summary>
		Terminal = SYSTR,
		ContinuousMode = SYSTR,
		AWLLOW = SYSTR,
		ConnectionRamp = SYSTR
	}

	public enum AllDraw
	{
		/// <summary>
		/// None is 0, the two Korean-named members are 1 and 2, and All and FULLRUNOFF_DRAW are
		/// both 3.
		/// </summary>
		None = 0,
		방류후,
		방류전,
		/// <summary>
		/// 전체 유출을 그림
		/// </summary>
		All,
		/// <summary>
		/// 전체 유출을 그림 (All 과 같은 값)
		/// </summary>
		FULLRUNOFF_DRAW = All
	}

	//시범 방류 패턴
	public enum DischargePattern
	{
		/// <summary>
		/// Values run from 1 to 6 in declared order, and CaseStudied is 1 like CaseStudy.
		/// </summary>
		CaseStudy = 1,
		TechnicalA,
		SpilwayRuleCurve,
		Rigid,
		AutoRom,
		TechnicalB,
		/// <summary>
		/// 사례 검토 (CaseStudy 와 같은 값)
		/// </summary>
		CaseStudied = CaseStudy
	}
	
	public enum ForecastRainfallPattern
	{
		/// <summary>
		/// Values run from 1 to 11 in declared order, with no aliases.
		/// </summary>
		증가 = 1,
		감소,
		증가감소,
		균일,
		감소증가,
		증가계단,
		감소계단,
		허프1,
		허프2,
		허프3,
		허프4
	}

	/// <summary>
	/// 해석 종류. MF.OPT 에는 이름으로 쓰이므로 처음 선언된 Y, O, N, S 가 파일에 쓰이는 이름입니다.
	/// </summary>
	public enum Forecasting
	{
		/// <summary>
		/// Y, O, N and S are 0 to 3. DamInflow equals 0 and Simulation equals 3, so those names
		/// compare equal to Y and S.
		/// </summary>
		Y = 0,
		O,
		N,
		S,
		/// <summary>
		/// 댐 유입량 예측 (Y 와 같은 값)
		/// </summary>
		DamInflow = Y,
		/// <summary>
		/// 모의 : 끝 시각까지 계산하고 파일에는 N 으로 씀 (S 와 같은 값)
		/// </summary>
		Simulation = S
	}
}
