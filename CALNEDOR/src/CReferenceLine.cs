/*
 * Keeps a reference band of time, low and high values in two CSV files: a settings file and a
 * derived "_Line" file in the same folder. The settings points are sorted by time and resampled
 * into one slot per second, and the gaps between neighbouring points are filled by straight-line
 * interpolation. Loading the settings also loads the line file, or builds and saves it when it is
 * absent. Both files share one layout: three header rows, then rows of index, time, low and high.
 * Every file operation reports failure by returning false, never by throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;


namespace CALNEDOR
{
    public class CReferenceLine
    {
		/// <summary>
		/// Written into the second header row; LoadFile checks only that row's label, not this
		/// number.
		/// </summary>
		public const int FILE_FORMAT_VERSION	= 1;

		public const int USE_STRAIGHT_LINE_APPROXIMATION	= 0;
		public const int USE_NWETON_INTERPOLATION			= 1;

		//	設定ファイルから得られた基準線。ファイル編集により即時変化する。
        public CDataRange DataRangeSetting
        {
            get;
            set;
        }
		//	DataRangeSetting を整約した基準線。
		//	１データ/秒、同一時間データなし、昇順
        public CDataRange DataRangeLine
        {
            get;
            set;
        }
        public string SettingFilePathAndName
        {
            get;
            set;
        }
        /// <summary>
        /// Recomputed from SettingFilePathAndName by CreateLineFilePathAndName, so SaveSettingFile
        /// and LoadSettingFile overwrite any value set here directly.
        /// </summary>
        public string LineFilePathAndName
        {
            get;
            set;
        }

		//	constructor
        public CReferenceLine()
        {
            DataRangeSetting	= new CDataRange();
			DataRangeLine		= new CDataRange();

			SettingFilePathAndName	= "";
			LineFilePathAndName		= "";
        }

		//	基準線を作成する
		public bool	CreateDataRangeLine()
		{
			// On failure DataRangeLine is left as it was.
			if( this.DataRangeSetting == null || this.DataRangeSetting.Time.Count == 0 )
			{
				return( false );
			}

			// Sorts DataRangeSetting in place, so a later SaveSettingFile writes the points in
			// time order.
			this.DataRangeSetting.SortByTime();

			// The interval of 1 makes each line slot one second apart.
			this.DataRangeLine	= UseLinearInterpolation( this.DataRangeSetting, 1 );
			return( true );
		}

		/// <summary>
		/// Needs at least one setting point; an empty setting makes the index 0 writes throw.
		/// </summary>
		private CDataRange	UseLinearInterpolation( CDataRange dataRangeSetting, double intervalSecond )
		{
			CDataRange	dataRangeLine	= new CDataRange();

			//	データ要素数
			dataRangeLine.Count		= GetDataRangeLineCount( dataRangeSetting, intervalSecond );
			
			//	デフォルト値でリストを作成する
			for( int i = 0; i < dataRangeLine.Count; i++ )
			{
				// Slots start at MinValue and MaxValue so any slot never filled leaves the band
				// fully open.
				dataRangeLine.Time.Add( i * intervalSecond );
				dataRangeLine.LowHigh[0].Add( double.MinValue );
				dataRangeLine.LowHigh[1].Add( double.MaxValue );
			}

			//	先頭の時刻と、先頭時刻に対応する設定値を登録する。
			dataRangeLine.Time[0]			= dataRangeSetting.Time[0];
			// Slot 0 takes the earliest setting point's band; its time is reset to 0 in the first
			// loop pass, so line times are offsets from the first setting time.
			dataRangeLine.LowHigh[CDataRange.INDEX0_LOW][0]	= dataRangeSetting.LowHigh[CDataRange.INDEX0_LOW][0];
			dataRangeLine.LowHigh[CDataRange.INDEX1_HIGH][0]	= dataRangeSetting.LowHigh[CDataRange.INDEX1_HIGH][0];

			//	前回の時刻
			int indexPrevious	= 0;

			//	データを時刻順で整約し、隣り合う設定点の間を直線補間する。
			for( int i = 0; i < dataRangeSetting.Count; i++ )
			{
				//	データ設定点の値が基準線のどの位置かを表す時刻値
				//	区切りの良い値、ここでは秒刻みの値に変更している。
				int	indexThis		= (int)(
										( dataRangeSetting.Time[i] - dataRangeSetting.Time[0]
											+ ( 1 / 2.0 ) 
										)
										/ intervalSecond );

				//	設定ファイルのデータ時刻値を時刻値配列に反映する
				dataRangeLine.Time[indexThis]					= indexThis * intervalSecond;
				// Setting points that round to the same slot overwrite each other, and the last
				// one in sorted order wins.
				dataRangeLine.LowHigh[CDataRange.INDEX0_LOW][indexThis]	= dataRangeSetting.LowHigh[CDataRange.INDEX0_LOW][i];
				dataRangeLine.LowHigh[CDataRange.INDEX1_HIGH][indexThis]	= dataRangeSetting.LowHigh[CDataRange.INDEX1_HIGH][i];

				//	前回の設定点との間に空きがある場合のみ補間する。
				if( 1 < indexThis - indexPrevious )
				{
					// Fills the slots between the previous point and this one, using both
					// endpoints' values; for example, points at slots 2 and 10 fill slots 3 to 9.
					LinearInterpolation( dataRangeLine, indexPrevious, indexThis );
				}

				//	前回の時刻
				indexPrevious	= indexThis;
			}

			return( dataRangeLine );
		}

		//	基準線データ要素数
		private int	GetDataRangeLineCount( CDataRange dataRangeSetting, double intervalSecond )
		{
			// Starting left at MaxValue lets the first time replace it.
			double	left	= double.MaxValue;
			// right starts at 0, so all-negative times give a span measured from left to 0.
			double	right	= 0;

			foreach( double time in dataRangeSetting.Time )
			{
				left	= Math.Min( left, time );
				right	= Math.Max( right, time );
			}

			// Rounds the span to whole intervals and adds one slot for the start. For example,
			// times 0, 2.4 and 10 give (10 - 0 + 0.5) / 1 + 1 = 11 slots, with points landing in
			// slots 0, 2 and 10.
			return( ( int )( ( right - left + 0.5 ) / intervalSecond ) + 1 );
		}

		//	直線補間
		private	void	LinearInterpolation( CDataRange dataRangeLine, int indexStart, int indexEnd )
		{
			int		count	= indexEnd - indexStart;
			double	time0, time1;

			double	value0, value1;

			if( 1 < count )
			{
				for( int i = indexStart + 1; i < indexEnd; i++ )
				{
					// index is the slot's distance from the start point, and count is the distance
					// to the end point.
					int	index	= i - indexStart;

					//Time
					time0	= dataRangeLine.Time[indexStart];
					time1	= dataRangeLine.Time[indexEnd];
					// Times are truncated to whole seconds; low and high are rounded to two
					// decimals.
					dataRangeLine.Time[i] = ( double ) ( ( int ) ( time0 + ( ( time1 - time0 ) * index / count ) ) );
				
					//Low
					value0	= dataRangeLine.LowHigh[CDataRange.INDEX0_LOW][indexStart];
					value1	= dataRangeLine.LowHigh[CDataRange.INDEX0_LOW][indexEnd];
					// For example, a low of 100 at slot 2 and 300 at slot 10 gives count 8, so
					// slot 3 gets 100 + 200 * 1 / 8 = 125.
					dataRangeLine.LowHigh[CDataRange.INDEX0_LOW][i] = Math.Round( value0 + ( ( value1 - value0 ) * index / count ), 2 );
				
					//High
					value0	= dataRangeLine.LowHigh[CDataRange.INDEX1_HIGH][indexStart];
					value1	= dataRangeLine.LowHigh[CDataRange.INDEX1_HIGH][indexEnd];
					dataRangeLine.LowHigh[CDataRange.INDEX1_HIGH][i] = Math.Round( value0 + ( ( value1 - value0 ) * index / count ), 2 );
				}
			}
		}

		//	設定ファイル、線ファイル　保存
		public bool	SaveSettingFile()
		{
			// Only the settings file's result is returned; the line file is written from whatever
			// DataRangeLine holds now, and its result is not used.
			bool	result	= SaveFile( this.SettingFilePathAndName, this.DataRangeSetting );
			this.CreateLineFilePathAndName( this.SettingFilePathAndName );
			SaveLineFile();

			return( result );
		}

		public bool	SaveLineFile()
		{
			// Writes DataRangeLine as it stands; call CreateDataRangeLine first if the line must
			// reflect the current settings.
			return( SaveFile( this.LineFilePathAndName, this.DataRangeLine ) );
		}

		//	保存
		private bool	SaveFile( string filePathAndName, CDataRange dataRange )
		{
			if( dataRange == null )
			{
				return( false );
			}

			bool	result;
			StreamWriter writer	= null;

			try
			{
				// StreamWriter overwrites any existing file using the default UTF-8 encoding.
				writer	= new StreamWriter( filePathAndName );

				// Header rows are padded with commas to four fields, matching the data rows.
				writer.WriteLine( "Graph data file,,," );
				writer.WriteLine( "Format version," + FILE_FORMAT_VERSION + ",,"  );
				writer.WriteLine( "No.,Time,Low,High" );

				// Rows are driven by Count, so Count must not exceed the length of any of the
				// three lists.
				for( int i = 0; i < dataRange.Count; i++ )
				{
					// Numbers are written in the invariant culture format, which LoadFile parses
					// back with the same culture.
					writer.WriteLine( i + "," + dataRange.Time[i].ToString( CultureInfo.InvariantCulture ) + "," + dataRange.LowHigh[CDataRange.INDEX0_LOW][i].ToString( CultureInfo.InvariantCulture ) + "," + dataRange.LowHigh[CDataRange.INDEX1_HIGH][i].ToString( CultureInfo.InvariantCulture ) );
				}

				result	= true;
			}
			catch
			{
				// Any exception, such as an empty or invalid path, results in false.
				result	= false;
			}
			finally
			{
				if( writer != null )
				{
					// Closing also flushes the buffered text to the file.
					writer.Close();
				}
			}

			return( result );
		}

		//	設定ファイル、線ファイル　読込
		public bool	LoadSettingFile()
		{
			if( File.Exists( this.SettingFilePathAndName ) == false )
			{
				return( false );
			}

			// The setting data is replaced before loading, so a failed load leaves a partly filled
			// or empty DataRangeSetting.
			this.DataRangeSetting	= new CDataRange();
			if( LoadFile( this.SettingFilePathAndName, this.DataRangeSetting ) == false )
			{
				return( false );
			}

			CreateLineFilePathAndName( this.SettingFilePathAndName );
			if( File.Exists( this.LineFilePathAndName ) == false )
			{
				// With no line file, the line is rebuilt from the settings just loaded and saved;
				// the save result becomes the method's result.
				if( CreateDataRangeLine() == false )
				{
					return( false );
				}
				return( SaveLineFile() );
			}
			else
			{
				// With an existing line file, that file is trusted as is and is not rebuilt from
				// the settings.
				this.DataRangeLine	= new CDataRange();
				return( LoadFile( this.LineFilePathAndName, this.DataRangeLine ) );
			}
		}

		/// <summary>
		/// With no line file, the reload from settings already creates and saves the line, so the
		/// later create and save repeat that work.
		/// </summary>
		public bool	LoadLineFile()
		{
			if( File.Exists( this.LineFilePathAndName ) == false )
			{
				if( LoadSettingFile() == false )
				{
					return( false );
				}
				CreateDataRangeLine();
				return( SaveLineFile() );
			}
			else
			{
				// DataRangeLine is replaced even when the load that follows fails.
				this.DataRangeLine	= new CDataRange();
				return( LoadFile( this.LineFilePathAndName, this.DataRangeLine ) );
			}
		}

		//	読込
		private bool	LoadFile( string filePathAndName, CDataRange dataRange )
		{
			bool		result	= true;

			StreamReader reader	= null;

			try
			{
				reader	= new StreamReader( filePathAndName );

				//	"Graph data file,,,"
				string	str		= reader.ReadLine();
				// Lower-casing makes the header labels case-insensitive; an empty file makes
				// ReadLine return null, and the resulting exception ends in false.
				str	= str.ToLower();
				string[] parameter	= str.Split( ',' );
				if( parameter[0].Trim() != "graph data file" )
				{
					result	= false;
				}

				if( result == true )
				{
					//	"Format version,1,,"
					str	= reader.ReadLine();
					str	= str.ToLower();
					parameter	= str.Split( ',' );
					// Only the label is checked; any version number is accepted.
					if( parameter[0].Trim() != "format version"	)
					{
						result	= false;
					}
				}

				if( result == true )
				{
					//	"No.,Time,Low,High"
					str	= reader.ReadLine();
					str	= str.ToLower();
					parameter	= str.Split( ',' );
					// A header row with fewer than four fields throws here and is caught as a
					// failed load.
					if( parameter[0].Trim() != "no."
					 || parameter[1].Trim() != "time"
					 || parameter[2].Trim() != "low"
					 || parameter[3].Trim() != "high"
					  )
					{
						result	= false;
					}
				}

				if( result == true )
				{
					//	"0,       40000,    0,    100"
					//	"1,      270000,    0,    100"
					//	"2,    20520203,  110,    300"
					//	"3,    20520216,  250,    300"
					//	"4,    20520217,  260,    300"
					dataRange.Count	= 0;
					// Reads to the end of the file; rows are appended in file order and are not
					// sorted here.
					while( ( str = reader.ReadLine() ) != null )
					{
						// The first field, the row number, is ignored; positions come from the
						// order of the rows.
						parameter	= str.Split( ',' );

						double	value;

						// An unparsable field becomes 0 instead of failing the load; a row with
						// fewer than four fields throws and fails the whole load.
						double.TryParse( parameter[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value );
						dataRange.Time.Add( value );

						double.TryParse( parameter[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value );
						dataRange.LowHigh[CDataRange.INDEX0_LOW].Add( value );
						
						double.TryParse( parameter[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value );
						dataRange.LowHigh[CDataRange.INDEX1_HIGH].Add( value );

						// Count is advanced by hand to stay equal to the list lengths.
						dataRange.Count++;
					}
				}
			}
			catch
			{
				// Rows appended before an exception stay in dataRange.
				result	= false;
			}
			finally
			{
				if( reader != null )
				{
					reader.Close();
				}
			}

			return( result );
		}

		//	ＭＭに表示するファイルパス
		public string	CreateLineFilePathAndName()
		{
			// Also updates LineFilePathAndName as a side effect.
			return( this.CreateLineFilePathAndName( this.SettingFilePathAndName ) );
		}
		/// <summary>
		/// Builds the line path as name_Line plus the extension in the same folder and stores it in
		/// LineFilePathAndName.
		/// </summary>
		public string CreateLineFilePathAndName( string settingFilePathAndName )
		{
			string	folder	= Path.GetDirectoryName( settingFilePathAndName );
			string	file	= Path.GetFileNameWithoutExtension( settingFilePathAndName );

			// For example, a settings path of C:\data\band.csv gives C:\data\band_Line.csv.
			this.LineFilePathAndName	= folder + @"\" + file + "_Line" + Path.GetExtension( settingFilePathAndName );

			return( this.LineFilePathAndName );
		}

		//	基準線
		//	CSV形式、カンマ区切りで次の特徴を持つ。
		//	目視のため区切りの良い時刻を整約した更新時刻値
		//	更新時刻値の昇順
		//	更新時刻値が同一の性質重複なし
		public enum DATA { LOW = CDataRange.INDEX0_LOW, HIGH = CDataRange.INDEX1_HIGH }

		/// <summary>
		/// Holds parallel lists: Time, plus LowHigh[0] for low values and LowHigh[1] for high
		/// values, all indexed by the same position.
		/// </summary>
		public class CDataRange
		{
			public const int		INDEX0_LOW			= 0;
			public const int		INDEX1_HIGH			= 1;
			/// <summary>
			/// Count is kept by hand and must equal Time.Count and both LowHigh list lengths.
			/// </summary>
			public const int		COUNT				= 2;

			public int		Count
			{
				get;
				set;
			}
			public List<double>	Time
			{
				get;
				set;
			}
			public	List<List<double>>	LowHigh
			{
				get;
				set;
			}

			public CDataRange()
			{
				Count	= 0;
				Time	= new List<double>();
				LowHigh	= new List<List<double>>();
				// The two lists are added in INDEX0_LOW then INDEX1_HIGH order, so those constants
				// address them.
				LowHigh.Add( new List<double>() );
				LowHigh.Add( new List<double>() );
			}

			//	時刻、下限、上限を一組にして時刻順にソートする。
			//	[recomendation] Microsoft ... Implementing the IComparer Interface
			//	https://msdn.microsoft.com/ja-jp/library/2cd9ste6%28v=vs.85%29.aspx
			public void	SortByTime()
			{
				// Each time is copied together with its low and high, so the three values stay
				// paired while sorting; the length comes from Time.Count, not Count.
				CRecordForSort[]	pairList	= new CRecordForSort[this.Time.Count];

				for( int i = 0; i < this.Time.Count; i++ )
				{
					pairList[i]				= new CRecordForSort();
					pairList[i].Time		= this.Time[i];
					pairList[i].Low			= this.LowHigh[INDEX0_LOW][i];
					pairList[i].High		= this.LowHigh[INDEX1_HIGH][i];
				}

				CComp	comparer	= new CComp();
				// Array.Sort is not stable, so equal times may come out in any order.
				Array.Sort( pairList, comparer );

				for( int i = 0; i < this.Time.Count; i++ )
				{
					this.Time[i]						= pairList[i].Time;
					this.LowHigh[INDEX0_LOW][i]		= pairList[i].Low;
					this.LowHigh[INDEX1_HIGH][i]	= pairList[i].High;
				}
			}

			//
			//	ソートし情報を喪失しないため、Class を導入する。
			//
			private class	CRecordForSort
			{
				public double	Time
				{
					get;
					set;
				}
				public double	Low
				{
					get;
					set;
				}
				public double	High
				{
					get;
					set;
				}
			}

			//	時刻で比較する。
			private	class CComp : IComparer
			{
				public int	Compare( object object1, object object2 )
				{
					// Casting fails for anything that is not a CRecordForSort, so this comparer
					// only serves SortByTime.
					var targetObject1	= ( CRecordForSort )object1;
					var targetObject2	= ( CRecordForSort )object2;

					// Orders records by ascending time.
					return( targetObject1.Time.CompareTo( targetObject2.Time ) );
				}
			}
		}
	}
}
