/*
 * Holds the viewer's display settings (two fonts, a channel-name switch and ten graph
 * configurations) and stores them as an XML file in the logger's config folder. The constructor
 * first fills every setting with defaults through Initial and then calls Load, so each element
 * found in the file overwrites one default and anything absent keeps it. Load clamps each number
 * it reads into a fixed range. If the file is missing, cannot be parsed or carries a format
 * version below FILE_FORMAT_VERSION, Load resets to defaults and writes them back through Save.
 * DeepCopy copies one instance's settings into another.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace CALNEDOR
{
	/// <summary>
	///  Viewer config class.
	/// </summary>
	public class CViewCfg
	{
		/// <summary>
		/// The config file name.
		/// </summary>
		public const string FILE_NAME = "P09ViewCfg.p09";

		/// <summary>
		/// View config file format ver.
		/// </summary>
		public const int FILE_FORMAT_VERSION = 3;

		/// <summary>
		/// Pen color mode (CGraph.PenColorMode). CONST: every pen takes the palette color, so no pen color can be chosen.
		/// </summary>
		public static class PEN_COLOR_MODE
		{
			/// <summary>
			/// Load accepts only PenColorMode values 1 and 2 and replaces any other value with this
			/// 1.
			/// </summary>
			public const int CONST = 1;
		}

		/// <summary>
		/// Config instance.
		/// </summary>
		private CCfg m_Cfg;

		/// <summary>
		/// Backing field; Initial sets it and Load may replace it with a new Font built from the
		/// stored name and size.
		/// </summary>
		private System.Drawing.Font m_ItemNameFont;
		/// <summary>
		/// Font setting for Item name.
		/// </summary>
		public System.Drawing.Font ItemNameFont
		{
			set
			{
				m_ItemNameFont = value;
			}
			get
			{
				return m_ItemNameFont;
			}

		}

		/// <summary>
		/// Backing field; handled the same way as the item name font, through its own pair of
		/// elements.
		/// </summary>
		private System.Drawing.Font m_ChNameFont;
		/// <summary>
		/// Font setting for Channel name.
		/// </summary>
		public System.Drawing.Font ChNameFont
		{
			set
			{
				m_ChNameFont = value;
			}
			get
			{
				return m_ChNameFont;
			}

		}

		/// <summary>
		/// Defaults to true in Initial; Load sets it from the file, where text that bool.TryParse
		/// rejects gives false.
		/// </summary>
		private bool m_IsChNameEnable;
		/// <summary>
		///	Use channel names or not when this value is true.
		/// </summary>
		public bool IsChNameEnable
		{
			set
			{
				m_IsChNameEnable = value;
			}
			get
			{
				return m_IsChNameEnable;
			}
		}

		/// <summary>
		/// Graphs for maximum 10.
		/// </summary>
		private CGraph[] m_Graph;
		/// <summary>
		/// Hands out the array itself, so callers share the CGraph objects; Save and Load index
		/// slots 0 to 9, so an array assigned here needs at least ten entries.
		/// </summary>
		public CGraph[] Graph
		{
			set
			{
				m_Graph = value;
			}
			get
			{
				return m_Graph;
			}
		}

		public CViewCfg( CCfg cfg )
		{
			m_Cfg = cfg;
			// Initial must run before Load, because Load builds new fonts from the current name or
			// size and leaves every value the file lacks at its default.
			Initial();
			Load();
		}

		/// <summary>
		/// Resets every setting to its default and replaces the graph array with ten new CGraph
		/// objects; Load also calls it on failure before saving again.
		/// </summary>
		public void Initial()
		{
			m_ItemNameFont = new System.Drawing.Font( "Meiryo UI", 9 );
			m_ChNameFont = new System.Drawing.Font( "Meiryo UI", 9 );
			m_IsChNameEnable = true;
			m_Graph = new CGraph[10];
			for ( int i = 0; i < 10; i++ )
			{
				m_Graph[i] = new CGraph();
			}
		}

		/// <summary>
		/// Save the view config.
		/// </summary>
		/// <returns>true:success/false:failure</returns>
		public bool Save()
		{
			bool bOk = true;

			XmlDocument xd = new XmlDocument();

			// Create xml declaration "<?xml version="1.0" encoding="utf-8" ?>
			XmlDeclaration xmldecl = xd.CreateXmlDeclaration( "1.0", "UTF-8", null );
			xd.AppendChild( xmldecl );

			// The root name must match the one Load selects. The format version is written as the
			// first child so that Load checks it before reading any other value.
			XmlElement root = xd.CreateElement( "P09LoggerViewCfg" );
			xd.AppendChild( root );
			XmlElement xe1 = xd.CreateElement( "ViewCfgFormatVer" );
			xe1.InnerText = FILE_FORMAT_VERSION.ToString();
			root.AppendChild( xe1 );
			xe1 = xd.CreateElement( "ItemNameFontName" );
			xe1.InnerText = ItemNameFont.Name;
			root.AppendChild( xe1 );
			xe1 = xd.CreateElement( "ItemNameFontSize" );
			// Written with the current culture's number format, which double.TryParse in Load also
			// uses.
			xe1.InnerText = ItemNameFont.Size.ToString();
			root.AppendChild( xe1 );
			xe1 = xd.CreateElement( "ChNameFontName" );
			xe1.InnerText = ChNameFont.Name;
			root.AppendChild( xe1 );
			xe1 = xd.CreateElement( "ChNameFontSize" );
			xe1.InnerText = ChNameFont.Size.ToString();
			root.AppendChild( xe1 );
			xe1 = xd.CreateElement( "IsChNameEnable" );
			// bool.ToString writes "True" or "False", which bool.TryParse reads back.
			xe1.InnerText = IsChNameEnable.ToString();
			root.AppendChild( xe1 );

			// Save graph
			for ( int i = 0; i < 10; i++ )
			{
				XmlElement xe2 = xd.CreateElement( "Graph" );
				// The No. attribute is 1-based; Load turns it back into index No. - 1 and ignores
				// values outside 1 to 10.
				xe2.SetAttribute( "No.", ( i + 1 ).ToString() );
				root.AppendChild( xe2 );
				XmlElement xe3 = xd.CreateElement( "NumericAreaSize" );
				xe3.InnerText = Graph[i].NumericAreaSize.ToString();
				xe2.AppendChild( xe3 );
				xe3 = xd.CreateElement( "AxisColor" );
				// Load reads this element back through CCfg.GetAttributeColor.
				CCfg.SetAttributeColor( xe3, Graph[i].AxisColor );
				xe2.AppendChild( xe3 );
				xe3 = xd.CreateElement( "BackColor" );
				CCfg.SetAttributeColor( xe3, Graph[i].BackColor );
				xe2.AppendChild( xe3 );
				xe3 = xd.CreateElement( "IsNumericEnable" );
				xe3.InnerText = Graph[i].IsNumericEnable.ToString();
				xe2.AppendChild( xe3 );
				xe3 = xd.CreateElement( "PenColorMode" );
				xe3.InnerText = Graph[i].PenColorMode.ToString();
				xe2.AppendChild( xe3 );

				// On load, Unit is forced into 0 to 3 and Value into 1 to 60.
				xe3 = xd.CreateElement( "XRange" );
				xe3.SetAttribute( "Unit", Graph[i].XRangeUnit.ToString() );
				xe3.SetAttribute( "Value", Graph[i].XRange.ToString() );
				xe2.AppendChild( xe3 );

				xe3 = xd.CreateElement( "YRange" );
				xe3.SetAttribute( "Mode", Graph[i].YRangeMode.ToString() );
				xe3.SetAttribute( "Low", Graph[i].YRangeLow.ToString() );
				xe3.SetAttribute( "High", Graph[i].YRangeHigh.ToString() );
				xe3.SetAttribute( "DP", Graph[i].YRangeDP.ToString() );
				xe3.SetAttribute( "MajorGridMode", Graph[i].YRangeMajorGridMode.ToString() );
				xe3.SetAttribute( "MajorGridInterval", Graph[i].YRangeMajorGridInterval.ToString() );
				xe3.SetAttribute( "MajorGridLineType", Graph[i].YRangeMajorGridLineType.ToString() );
				xe2.AppendChild( xe3 );

				xe3 = xd.CreateElement( "Y2Range" );
				xe3.SetAttribute( "Mode", Graph[i].Y2RangeMode.ToString() );
				xe3.SetAttribute( "Low", Graph[i].Y2RangeLow.ToString() );
				xe3.SetAttribute( "High", Graph[i].Y2RangeHigh.ToString() );
				xe3.SetAttribute( "DP", Graph[i].Y2RangeDP.ToString() );
				xe3.SetAttribute( "MajorGridMode", Graph[i].Y2RangeMajorGridMode.ToString() );
				xe3.SetAttribute( "MajorGridInterval", Graph[i].Y2RangeMajorGridInterval.ToString() );
				xe3.SetAttribute( "MajorGridLineType", Graph[i].Y2RangeMajorGridLineType.ToString() );
				xe2.AppendChild( xe3 );
			}

			try
			{
				// The path is plain concatenation, so CfgFolderPath must end with a separator for
				// the file to land inside that folder. Any exception from the write is swallowed
				// and shows only as the false return.
				xd.Save( m_Cfg.Logger.CfgFolderPath + FILE_NAME );
			}
			catch
			{
				bOk = false;
			}

			return bOk;
		}


		/// <summary>
		/// Load the viewe config.
		/// </summary>
		/// <returns>true:success/false:failure</returns>
		public bool Load()
		{
			bool bRet = true;

			XmlDocument xd = new XmlDocument();
			// The outer try covers reading and parsing the file; the inner one covers walking its
			// elements.
			try
			{
				xd.Load( m_Cfg.Logger.CfgFolderPath + FILE_NAME );
				try
				{
					// If the root element is absent, Item(0) returns null and root.FirstChild
					// throws, which the inner catch turns into a failure.
					XmlNodeList xnl1 = xd.SelectNodes( "P09LoggerViewCfg" );
					XmlNode root = xnl1.Item( 0 );
					for ( XmlNode xn1 = root.FirstChild; xn1 != null; xn1 = xn1.NextSibling )
					{
						if ( xn1.Name == "ViewCfgFormatVer" )
						{
							int ver;
							// An unparsable version gives 0 and so counts as too old, while a
							// newer version is accepted. The break stops reading, and the failure
							// path below discards anything already applied.
							int.TryParse( xn1.InnerText, out ver );
							if ( ver < FILE_FORMAT_VERSION )
							{
								bRet = false;
								break;
							}
						}
						else
						{
							bool bData;
							double dData;
							if ( xn1.Name == "ItemNameFontName" )
							{
								System.Drawing.Font fontOrg = ItemNameFont;
								try
								{
									// Keeps the current size. Save writes the size element after
									// the name, so the stored size is applied next by rebuilding
									// the font with this name.
									ItemNameFont = new System.Drawing.Font( xn1.InnerText, ItemNameFont.Size );
								}
								catch
								{
									ItemNameFont = fontOrg;
								}
							}
							else if ( xn1.Name == "ItemNameFontSize" )
							{
								// A failed parse leaves 0, and sizes of zero or less are ignored.
								// Example: "10.5" rebuilds the font at 10.5 points with the
								// current name.
								double.TryParse( xn1.InnerText, out dData );
								if ( 0 < dData )
								{
									ItemNameFont = new System.Drawing.Font( ItemNameFont.Name, ( float )dData );
								}
							}
							else if ( xn1.Name == "ChNameFontName" )
							{
								System.Drawing.Font fontOrg = ChNameFont;
								try
								{
									ChNameFont = new System.Drawing.Font( xn1.InnerText, ChNameFont.Size );
								}
								catch
								{
									ChNameFont = fontOrg;
								}
							}
							else if ( xn1.Name == "ChNameFontSize" )
							{
								double.TryParse( xn1.InnerText, out dData );
								if ( 0 < dData )
								{
									ChNameFont = new System.Drawing.Font( ChNameFont.Name, ( float )dData );
								}
							}
							else if ( xn1.Name == "IsChNameEnable" )
							{
								// Text that cannot be parsed becomes false, which turns channel
								// names off.
								bool.TryParse( xn1.InnerText, out bData );
								IsChNameEnable = bData;
							}
							else if ( xn1.Name == "Graph" )
							{
								int no;
								// A missing or non-numeric No. gives 0, which is outside 1 to 10,
								// so the whole Graph element is skipped. The variable no is then
								// reused as a scratch integer for each child value.
								int.TryParse( ( ( XmlElement )xn1 ).GetAttribute( "No." ), out no );
								if ( 1 <= no && no <= 10 )
								{
									int iGrNum = no - 1;
									double low, high;
									foreach ( XmlNode nd in xn1.ChildNodes )
									{
										if ( nd.Name == "NumericAreaSize" )
										{
											// Text that cannot be parsed stores 0; this value has
											// no range check.
											int.TryParse( nd.InnerText, out no );
											Graph[iGrNum].NumericAreaSize = no;
										}
										else if ( nd.Name == "AxisColor" )
										{
											Graph[iGrNum].AxisColor = CCfg.GetAttributeColor( ( XmlElement )nd );
										}
										else if ( nd.Name == "BackColor" )
										{
											Graph[iGrNum].BackColor = CCfg.GetAttributeColor( ( XmlElement )nd );
										}
										else if ( nd.Name == "IsDigitalEnable" || nd.Name == "IsNumericEnable" )
										{
											bool.TryParse( nd.InnerText, out bData );
											Graph[iGrNum].IsNumericEnable = bData;
										}
										else if ( nd.Name == "PenColorMode" )
										{
											int.TryParse( nd.InnerText, out no );
											if ( ( no < 1 ) || ( 2 < no ) )
											{
												no = 1;
											}
											Graph[iGrNum].PenColorMode = no;
										}
										else if ( nd.Name == "XRange" )
										{
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "Unit" ), out no );
											if ( ( no < 0 ) || ( 3 < no ) )
											{
												no = 1;
											}
											Graph[iGrNum].XRangeUnit = no;

											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "Value" ), out no );
											// Clamped to 1 to 60: for example 0 becomes 1 and 90
											// becomes 60.
											if ( no < 1 )
											{
												no = 1;
											}
											else if ( 60 < no )
											{
												no = 60;
											}
											Graph[iGrNum].XRange = no;
										}
										else if ( nd.Name == "YRange" )
										{
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "Mode" ), out no );
											if ( ( no < 1 ) || ( 2 < no ) )
											{
												no = 1;
											}
											Graph[iGrNum].YRangeMode = no;
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "Low" ), out low );
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "High" ), out high );
											// DP is clamped to 0 to 4: for example 7 becomes 4 and
											// -1 becomes 0.
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "DP" ), out no );
											if ( no < 0 )
											{
												no = 0;
											}
											else if ( 4 < no )
											{
												no = 4;
											}
											Graph[iGrNum].YRangeDP = no;
											// DP is stored before this call so that RoundLow gets
											// the clamped value. The adjusted Low and High come
											// back through the out parameters and are then stored.
											CCfg.RoundLow( Graph[iGrNum].YRangeDP, low, high, out low, out high );
											Graph[iGrNum].YRangeLow = low;
											Graph[iGrNum].YRangeHigh = high;
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridMode" ), out no );
											if ( ( no < 0 ) || ( 2 < no ) )
											{
												no = 1;
											}
											Graph[iGrNum].YRangeMajorGridMode = no;
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridInterval" ), out dData );
											// The lower bound comes from CCfg.GetMinDP for the
											// clamped DP and the upper bound from
											// CCfg.INTERVAL_MAX, so the interval is checked only
											// after DP is set.
											if ( dData < CCfg.GetMinDP( Graph[iGrNum].YRangeDP ) )
											{
												dData = CCfg.GetMinDP( Graph[iGrNum].YRangeDP );
											}
											else if ( CCfg.INTERVAL_MAX < dData )
											{
												dData = CCfg.INTERVAL_MAX;
											}
											Graph[iGrNum].YRangeMajorGridInterval = dData;
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridLineType" ), out no );
											if ( ( no < 0 ) || ( 2 < no ) )
											{
												no = 0;
											}
											Graph[iGrNum].YRangeMajorGridLineType = no;
										}
										else if ( nd.Name == "Y2Range" )
										{
											// Parsed and clamped like YRange, except that an
											// out-of-range MajorGridMode falls back to 0 instead
											// of 1.
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "Mode" ), out no );
											if ( ( no < 1 ) || ( 2 < no ) )
											{
												no = 1;
											}
											Graph[iGrNum].Y2RangeMode = no;
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "Low" ), out low );
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "High" ), out high );
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "DP" ), out no );
											if ( no < 0 )
											{
												no = 0;
											}
											else if ( 4 < no )
											{
												no = 4;
											}
											Graph[iGrNum].Y2RangeDP = no;
											CCfg.RoundLow( Graph[iGrNum].Y2RangeDP, low, high, out low, out high );
											Graph[iGrNum].Y2RangeLow = low;
											Graph[iGrNum].Y2RangeHigh = high;
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridMode" ), out no );
											if ( ( no < 0 ) || ( 2 < no ) )
											{
												no = 0;
											}
											Graph[iGrNum].Y2RangeMajorGridMode = no;
											double.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridInterval" ), out dData );
											if ( dData < CCfg.GetMinDP( Graph[iGrNum].Y2RangeDP ) )
											{
												dData = CCfg.GetMinDP( Graph[iGrNum].Y2RangeDP );
											}
											else if ( CCfg.INTERVAL_MAX < dData )
											{
												dData = CCfg.INTERVAL_MAX;
											}
											Graph[iGrNum].Y2RangeMajorGridInterval = dData;
											int.TryParse( ( ( XmlElement )nd ).GetAttribute( "MajorGridLineType" ), out no );
											if ( ( no < 0 ) || ( 2 < no ) )
											{
												no = 0;
											}
											Graph[iGrNum].Y2RangeMajorGridLineType = no;
										}
									}
								}
							}
						}
					}
				}
				catch
				{
					// Any exception while walking the elements counts as a failure.
					bRet = false;
				}
			}
			catch
			{
				// Covers a missing file or text that is not valid XML.
				bRet = false;
			}

			if ( bRet == false )
			{
				// On failure, defaults replace everything read so far and are written back. The
				// result then reports whether that save worked: on a first run with no file,
				// defaults are written and true is returned.
				Initial();
				bRet = Save();
			}
			return bRet;
		}

		/// <summary>
		/// Copies graphs up to the shorter array's length through CGraph.DeepCopy. The fonts are
		/// assigned by reference, so both instances then share the same Font objects.
		/// </summary>
		public static void DeepCopy( CViewCfg dst, CViewCfg src )
		{
			dst.ItemNameFont = src.ItemNameFont;
			dst.ChNameFont = src.ChNameFont;
			dst.IsChNameEnable = src.IsChNameEnable;
			for ( int i = 0; i < dst.Graph.Length && i < src.Graph.Length; i++ )
			{
				CGraph.DeepCopy( dst.Graph[i], src.Graph[i] );
			}
		}


	};

}// namespace CALNEDOR
