/*
 * Supplies the user-interface text for menus, the main form, messages and the logging, view, pen,
 * statistics and logging-data screens. Each group pairs a tag array, a text array of the same
 * length and an enum whose members index both arrays by position. The constructor fills the text
 * arrays with built-in English strings. ReadString then loads a locale-numbered XML file from the
 * config folder beside the executable and overwrites each entry whose element name matches a tag.
 * The getters return the text at an enum's position, so each enum must keep the same order and
 * length as its tag array.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CALNEDOR
{
	/// <summary>
	/// String resource of the log file.
	/// </summary>
	public class CXmlLogProp
	{
		/// <summary>
		/// The file format vaersion of this file.
		/// </summary>
		public const int FILE_FORMAT_VERSION = 1;

		/// <summary>
		/// Menu 
		/// </summary>
		private string[] m_MenuTag = 
		{
			"File",
			"Open",
			"Print",
			"Exit",
			"Operation",
			"Online",
			"Offline",
			"Start",
			"Stop",
			"Setting",
			"LoggingSetting",
			"PenSetting",
			"EnablePlot",
			"DisablePlot",
			"State",
			"Statistics",
			"LoggingData",
			"Window",
			"Layout",
			"Cascade",
			"HorizontalTile",
			"VerticalTile",
			"Full"
		};
		/// <summary>
		/// Menu texts indexed by MENU. The length is taken from m_MenuTag in the constructor, and
		/// ReadTagString writes position i when a file element's name equals m_MenuTag[i].
		/// </summary>
		private string[] m_Menu;
		/// <summary>
		/// Position by position this matches m_MenuTag. For example, LOG_START sits at the position
		/// of tag "Start", so a file element named Start sets the LOG_START text.
		/// </summary>
		public enum MENU
		{
			FILE,
			OPEN,
			PRINT,
			EXIT,
			OPERATION,
			ONLINE,
			OFFLINE,
			LOG_START,
			LOG_STOP,
			SETTING,
			LOG_SETTING,
			PEN_SETTING,
			ENABLE_PLOT,
			DISABLE_PLOT,
			STATE,
			STATISTICS,
			LOGGING_DATA,
			WINDOW,
			LAYOUT,
			CASCADE,
			HORIZONTAL_TILE,
			VERTICAL_TILE,
			FULL,
		}


		/// <summary>
		/// Main Form
		/// </summary>
		private string[] m_MainFormTag = 
		{
			"FormName",
			"Online",
			"Offline",
			"LogStart",
			"LogStop",
			"File",
			"Numeric",
			"Print",
			"Plot",
			"Cycle",
			"Count"
		};
		/// <summary>
		/// The constructor gives every entry a built-in text except FORM_NAME, which stays null
		/// unless the locale file supplies a FormName element.
		/// </summary>
		private string[] m_MainForm;
		/// <summary>
		/// STAT_CYCLE and STAT_COUNT sit at the positions of tags Cycle and Count, so they are
		/// filled from elements with those names.
		/// </summary>
		public enum MAIN_FORM
		{
			FORM_NAME,
			ONLINE,
			OFFLINE,
			LOGSTART,
			LOGSTOP,
			FILE,
			NUMERIC,
			PRINT,
			PLOT,
			STAT_CYCLE,
			STAT_COUNT,
		}

		/// <summary>
		/// Message
		/// </summary>
		private string[] m_MessageTag = 
		{
			"Start",
			"Stop",
			"FailToCreate",
			"FailToSave",
			"FailToOpen",
			"StopLogging",
			"PenColorModeAuto"
		};
		/// <summary>
		/// Message texts indexed by MESSAGE and filled from m_MessageTag names.
		/// </summary>
		private string[] m_Message;
		/// <summary>
		/// Its seven members line up with the seven entries of m_MessageTag.
		/// </summary>
		public enum MESSAGE
		{
			START,
			STOP,
			FAIL_TO_CREATE,
			FAIL_TO_SAVE,
			FAIL_TO_OPEN,
			STOP_LOGGING,
			PEN_COLOR_MODE_AUTO
		}


		/// <summary>
		/// Logging config
		/// </summary>
		private string[] m_LogCfgTag = 
		{
			"FormName",
			"Logging",
			"Cycle",
			"CycleTime",
			"File",
			"Name",
			"Path",
			"Title",
			"SplitType",
			"Size",
			"Time",
			"SplitSize",
			"SplitTime",
			"Hourly",
			"Daily",
			"Ok",
			"Cancel",
			"Default",
			"DefaultMessage"
		};
		/// <summary>
		/// Logging-setting texts indexed by LOGCFG.
		/// </summary>
		private string[] m_LogCfg;
		/// <summary>
		/// CYCLE_TIME reads the element named CycleTime while TIME reads the one named Time; both
		/// start with the same built-in text.
		/// </summary>
		public enum LOGCFG
		{
			FORM_NAME,
			LOGGING,
			CYCLE,
			CYCLE_TIME,
			FILE,
			NAME,
			PATH,
			TITLE,
			SPLIT_TYPE,
			SIZE,
			TIME,
			SPLIT_SIZE,
			SPLIT_TIME,
			HOURLY,
			DAILY,
			OK,
			CANCEL,
			DEFAULT,
			DEFAULT_MESSAGE,
		}



		/// <summary>
		/// View config
		/// </summary>
		private string[] m_ViewCfgTag = 
		{
			"FormName",
			"None",
			"Auto",
			"Fix",
			"View",
			"XAxis",
			"Range",
			"YAxis",
			"YAxisRangeMode",
			"YAxisRange",
			"YAxisDecimalPoint",
			"YAxisMajorGridMode",
			"YAxisMajorGridInterval",
			"YAxisMajorGridLineType",
			"YAxisSolid",
			"YAxisDot",
			"YAxisDash",
			"Y2Axis",
			"AxisColor",
			"BackgroundColor",
			"Numeric",
			"Enable",
			"Disable",
			"PenColorMode",
			"ItemNameFont",
			"ChNameFont",
			"ChNameSelect",
			"ChNum",
			"ChName",
			"Select",
			"General"
		};
		/// <summary>
		/// View-setting texts indexed by VIEWCFG.
		/// </summary>
		private string[] m_ViewCfg;
		/// <summary>
		/// FONT_SELECT sits at the position of tag "Select", so it is read from an element named
		/// Select, not FontSelect.
		/// </summary>
		public enum VIEWCFG
		{
			FORM_NAME,
			NONE,
			AUTO,
			FIX,
			VIEW,
			XAXIS,
			RANGE,
			YAXIS,
			YAXIS_RANGE_MODE,
			YAXIS_RANGE,
			YAXIS_DECIMAL_POINT,
			YAXIS_MAJOR_GRID_MODE,
			YAXIS_MAJOR_GRID_INTERVAL,
			YAXIS_MAJOR_GRID_LINE_TYPE,
			YAXIS_SOLID,
			YAXIS_DOT,
			YAXIS_DASH,
			Y2AXIS,
			AXIS_COLOR,
			BACKGROUND_COLOR,
			NUMERIC,
			ENABLE,
			DISABLE,
			PEN_COLOR_MODE,
			ITEM_NAME_FONT,
			CH_NAME_FONT,
			CH_NAME_SELECT,
			CH_NUM,
			CH_NAME,
			FONT_SELECT,
			GENERAL,
		}


		/// <summary>
		/// Pen config
		/// </summary>
		private string[] m_PenCfgTag = 
		{
			"FormName",
			"PenNum",
			"Item",
			"ID",
			"Channel",
			"Graph",
			"GraphNum",
			"AxisNum",
			"LineWidth",
			"Color",
			"Expand",
			"Shrink",
			"Ok",
			"Cancel",
			"MultidropFormName",
			"ErrorMes",
			"Help",
			"HelpMes"
		};
		/// <summary>
		/// Pen-setting texts indexed by PENCFG.
		/// </summary>
		private string[] m_PenCfg;
		/// <summary>
		/// GRAPG_NUM sits at the position of tag "GraphNum" and is filled from that element.
		/// </summary>
		public enum PENCFG
		{
			FORM_NAME,
			PEN_NUM,
			ITEM,
			ID,
			CHANNEL,
			GRAPH,
			GRAPG_NUM,
			AXIS_NUM,
			LINE_WIDTH,
			COLOR,
			EXPAND,
			SHRINK,
			OK,
			CANCEL,
			MULTIDROP_FORM_NAME,
			ERROR_MES,
			HELP,
			HELP_MES
		}


		/// <summary>
		/// Statistics
		/// </summary>
		private string[] m_StatisticsTag = 
		{
			"FormName",
			"Cycle",
			"PenNum",
			"Reset",
			"Item",
			"StartDate",
			"StartTime",
			"Count",
			"Minimum",
			"Maximum",
			"Sum",
			"Average",
			"ResetMessage",
		};
		/// <summary>
		/// Statistics-screen texts indexed by STATISTICS.
		/// </summary>
		private string[] m_Statistics;
		public enum STATISTICS
		{
			FORM_NAME,
			CYCLE,
			PEN_NUM,
			RESET,
			ITEM,
			START_DATE,
			START_TIME,
			COUNT,
			MINIMUM,
			MAXIMUM,
			SUM,
			AVERAGE,
			RESET_MESSAGE,
		}

		/// <summary>
		/// LoggingData
		/// </summary>
		private string[] m_LoggingDataTag = 
		{
			"FormName",
			"Title",
			"Image",
		};
		/// <summary>
		/// Logging-data texts indexed by LOGGINGDATA.
		/// </summary>
		private string[] m_LoggingData;
		public enum LOGGINGDATA
		{
			FORM_NAME,
			TITLE,
			IMAGE,
		}

		// Path of the executed application.
		static string ExeFolder;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="localeId">1:Japanese, 2:English</param>
		public CXmlLogProp( int localeId )
		{
			// Sizing each text array from its tag array keeps every enum index in range, provided
			// each enum has as many members as its tag array.
			m_Menu = new string[ m_MenuTag.Length ];
			m_MainForm = new string[ m_MainFormTag.Length ];
			m_Message = new string[ m_MessageTag.Length ];
			m_LogCfg = new string[ m_LogCfgTag.Length ];
			m_ViewCfg = new string[ m_ViewCfgTag.Length ];
			m_PenCfg = new string[ m_PenCfgTag.Length ];
			m_Statistics = new string[ m_StatisticsTag.Length ];
			m_LoggingData = new string[ m_LoggingDataTag.Length ];

			// ExeFolder is static, so each new instance sets it again to the same executable
			// directory; ReadString builds the locale file path from it.
			ExeFolder = Path.GetDirectoryName( Application.ExecutablePath );

			// Menu
			m_Menu[ ( int ) MENU.FILE ] = "File";
			m_Menu[ ( int ) MENU.OPEN ] = "Open";
			m_Menu[ ( int ) MENU.PRINT ] = "Print";
			m_Menu[ ( int ) MENU.EXIT ] = "Exit";
			m_Menu[ ( int ) MENU.OPERATION ] = "Operation";
			m_Menu[ ( int ) MENU.ONLINE ] = "Online";
			m_Menu[ ( int ) MENU.OFFLINE ] = "Offline";
			m_Menu[ ( int ) MENU.LOG_START ] = "Logging start";
			m_Menu[ ( int ) MENU.LOG_STOP ] = "Logging stop";
			m_Menu[ ( int ) MENU.SETTING ] = "Setting";
			m_Menu[ ( int ) MENU.LOG_SETTING ] = "Logging setting";
			m_Menu[ ( int ) MENU.PEN_SETTING ] = "Pen setting";
			m_Menu[ ( int ) MENU.ENABLE_PLOT ] = "Enable Plotting";
			m_Menu[ ( int ) MENU.DISABLE_PLOT ] = "Enable Plotting";
			m_Menu[ ( int ) MENU.STATE ] = "State";
			m_Menu[ ( int ) MENU.STATISTICS ] = "Statistics";
			m_Menu[ ( int ) MENU.LOGGING_DATA ] = "Logging data";
			m_Menu[ ( int ) MENU.WINDOW ] = "Window";
			m_Menu[ ( int ) MENU.LAYOUT ] = "Layout";
			m_Menu[ ( int ) MENU.CASCADE ] = "Cascade";
			m_Menu[ ( int ) MENU.HORIZONTAL_TILE ] = "Horizontal title";
			m_Menu[ ( int ) MENU.VERTICAL_TILE ] = "Vertical tile";
			m_Menu[ ( int ) MENU.FULL ] = "Full";


			// Main
			m_MainForm[ ( int ) MAIN_FORM.ONLINE ] = "Online";		// Online/Offline
			m_MainForm[ ( int ) MAIN_FORM.OFFLINE ] = "Offline";	// Online/Offline
			m_MainForm[ ( int ) MAIN_FORM.LOGSTART ] = "Log start";
			m_MainForm[ ( int ) MAIN_FORM.LOGSTOP ] = "Log stop";
			m_MainForm[ ( int ) MAIN_FORM.FILE ] = "File";			// Log file name.
			m_MainForm[ ( int ) MAIN_FORM.NUMERIC ] = "Numeric";	// Numeric
			m_MainForm[ ( int ) MAIN_FORM.PRINT ] = "Print";		// Printer connection
			m_MainForm[ ( int ) MAIN_FORM.PLOT ] = "Plot";			// Plot
			m_MainForm[ ( int ) MAIN_FORM.STAT_CYCLE ] = "Cycle";	// Statistics count number of cycles
			m_MainForm[ ( int ) MAIN_FORM.STAT_COUNT ] = "Count";	// Statistics count number of data


			// Message
			m_Message[ ( int ) MESSAGE.START ] = "Start a communications and logging.";
			m_Message[ ( int ) MESSAGE.STOP ] = "Stop logging and communication.";
			m_Message[ ( int ) MESSAGE.FAIL_TO_CREATE ] = "Failed to create the data folder.";
			m_Message[ ( int ) MESSAGE.FAIL_TO_SAVE ] = "Failed to save the file.";
			m_Message[ ( int ) MESSAGE.FAIL_TO_OPEN ] = "Failed to open the data folder.";
			m_Message[ ( int ) MESSAGE.STOP_LOGGING ] = "Stop logging and exit.";
			m_Message[ ( int ) MESSAGE.PEN_COLOR_MODE_AUTO ] = "Automatic setting was selected.";


			// Log file setting
			m_LogCfg[ ( int ) LOGCFG.FORM_NAME ] = "Logging setting";
			m_LogCfg[ ( int ) LOGCFG.LOGGING ] = "Logging";
			m_LogCfg[ ( int ) LOGCFG.CYCLE ] = "Cycle";
			m_LogCfg[ ( int ) LOGCFG.CYCLE_TIME ] = "Time";
			m_LogCfg[ ( int ) LOGCFG.FILE ] = "File";
			m_LogCfg[ ( int ) LOGCFG.NAME ] = "Name";
			m_LogCfg[ ( int ) LOGCFG.PATH ] = "Path";
			m_LogCfg[ ( int ) LOGCFG.TITLE ] = "Title";
			m_LogCfg[ ( int ) LOGCFG.SPLIT_TYPE ] = "Split type";
			m_LogCfg[ ( int ) LOGCFG.SIZE ] = "Size";
			m_LogCfg[ ( int ) LOGCFG.TIME ] = "Time";
			m_LogCfg[ ( int ) LOGCFG.SPLIT_SIZE ] = "Split size";
			m_LogCfg[ ( int ) LOGCFG.SPLIT_TIME ] = "Split time";
			m_LogCfg[ ( int ) LOGCFG.HOURLY ] = "Hourly";
			m_LogCfg[ ( int ) LOGCFG.DAILY ] = "Daily";
			m_LogCfg[ ( int ) LOGCFG.OK ] = "OK";
			m_LogCfg[ ( int ) LOGCFG.CANCEL ] = "Cancel";
			m_LogCfg[ ( int ) LOGCFG.DEFAULT ] = "Default";
			m_LogCfg[ ( int ) LOGCFG.DEFAULT_MESSAGE ] = "Factory default";


			// Display setting
			m_ViewCfg[ ( int ) VIEWCFG.FORM_NAME ] = "View setting";
			m_ViewCfg[ ( int ) VIEWCFG.NONE ] = "None";
			m_ViewCfg[ ( int ) VIEWCFG.AUTO ] = "Auto";
			m_ViewCfg[ ( int ) VIEWCFG.FIX ] = "Fix";
			m_ViewCfg[ ( int ) VIEWCFG.VIEW ] = "View";
			m_ViewCfg[ ( int ) VIEWCFG.XAXIS ] = "X axis (Time axis)";
			m_ViewCfg[ ( int ) VIEWCFG.RANGE ] = "Range";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS ] = "Y Axis (Value axis)";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_RANGE_MODE ] = "Range mode";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_RANGE ] = "Range";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_DECIMAL_POINT ] = "Decimal point";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_MAJOR_GRID_MODE ] = "Major grid mode";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_MAJOR_GRID_INTERVAL ] = "Major grid interval";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_MAJOR_GRID_LINE_TYPE ] = "Major grid line type";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_SOLID ] = "Solid";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_DOT ] = "Dot";
			m_ViewCfg[ ( int ) VIEWCFG.YAXIS_DASH ] = "Dash";
			m_ViewCfg[ ( int ) VIEWCFG.Y2AXIS ] = "2nd Y axis (Data axis)";
			m_ViewCfg[ ( int ) VIEWCFG.AXIS_COLOR ] = "Axis color";
			m_ViewCfg[ ( int ) VIEWCFG.BACKGROUND_COLOR ] = "Background color";
			m_ViewCfg[ ( int ) VIEWCFG.NUMERIC ] = "Numeric";
			m_ViewCfg[ ( int ) VIEWCFG.ENABLE ] = "Enable";
			m_ViewCfg[ ( int ) VIEWCFG.DISABLE ] = "Disable";
			m_ViewCfg[ ( int ) VIEWCFG.PEN_COLOR_MODE ] = "Pen color mode";
			m_ViewCfg[ ( int ) VIEWCFG.ITEM_NAME_FONT ] = "Item name font";
			m_ViewCfg[ ( int ) VIEWCFG.CH_NAME_FONT ] = "Ch name font";
			m_ViewCfg[ ( int ) VIEWCFG.CH_NAME_SELECT ] = "Ch name";
			m_ViewCfg[ ( int ) VIEWCFG.CH_NUM ] = "Ch No.";
			m_ViewCfg[ ( int ) VIEWCFG.CH_NAME ] = "Ch name";
			m_ViewCfg[ ( int ) VIEWCFG.FONT_SELECT ] = "Select";
			m_ViewCfg[ ( int ) VIEWCFG.GENERAL ] = "General";



			// Pen config
			m_PenCfg[ ( int ) PENCFG.FORM_NAME ] = "Pen setting";
			m_PenCfg[ ( int ) PENCFG.PEN_NUM ] = "Pen No.";
			m_PenCfg[ ( int ) PENCFG.ITEM ] = "Item";
			m_PenCfg[ ( int ) PENCFG.ID ] = "ID";
			m_PenCfg[ ( int ) PENCFG.CHANNEL ] = "Channel";
			m_PenCfg[ ( int ) PENCFG.GRAPH ] = "Graph";
			m_PenCfg[ ( int ) PENCFG.GRAPG_NUM ] = "Graph No.";
			m_PenCfg[ ( int ) PENCFG.AXIS_NUM ] = "Axis No.";
			m_PenCfg[ ( int ) PENCFG.LINE_WIDTH ] = "Line width";
			m_PenCfg[ ( int ) PENCFG.COLOR ] = "Color";
			m_PenCfg[ ( int ) PENCFG.EXPAND ] = "Expand";
			m_PenCfg[ ( int ) PENCFG.SHRINK ] = "Shrink";
			m_PenCfg[ ( int ) PENCFG.OK ] = "OK";
			m_PenCfg[ ( int ) PENCFG.CANCEL ] = "Cancel";
			m_PenCfg[ ( int ) PENCFG.MULTIDROP_FORM_NAME ] = "Number of channels";
			m_PenCfg[ ( int ) PENCFG.ERROR_MES ] = "There is error. See yellow cell.";
			m_PenCfg[ ( int ) PENCFG.HELP ] = "Help";
			m_PenCfg[ ( int ) PENCFG.HELP_MES ] = "";


			// Statistics
			m_Statistics[ ( int ) STATISTICS.FORM_NAME ] = "Statistics";
			m_Statistics[ ( int ) STATISTICS.CYCLE ] = "Cycle";
			m_Statistics[ ( int ) STATISTICS.PEN_NUM ] = "Pen No.";
			m_Statistics[ ( int ) STATISTICS.RESET ] = "Reset";
			m_Statistics[ ( int ) STATISTICS.ITEM ] = "Item";
			m_Statistics[ ( int ) STATISTICS.START_DATE ] = "Start date";
			m_Statistics[ ( int ) STATISTICS.START_TIME ] = "Start time";
			m_Statistics[ ( int ) STATISTICS.COUNT ] = "Count";
			m_Statistics[ ( int ) STATISTICS.MINIMUM ] = "Minimum";
			m_Statistics[ ( int ) STATISTICS.MAXIMUM ] = "Maximum";
			m_Statistics[ ( int ) STATISTICS.SUM ] = "Sum";
			m_Statistics[ ( int ) STATISTICS.AVERAGE ] = "Average";
			m_Statistics[ ( int ) STATISTICS.RESET_MESSAGE ] = "Reset All";


			// Logging data
			m_LoggingData[ ( int ) LOGGINGDATA.FORM_NAME ] = "Logging data";
			m_LoggingData[ ( int ) LOGGINGDATA.TITLE ] = "Title";
			m_LoggingData[ ( int ) LOGGINGDATA.IMAGE ] = "Image";


			// Runs after the built-in texts are set, so file values replace them, and any entry
			// the file does not provide keeps its built-in text.
			ReadString( localeId );
		}

		/// <summary>
		/// return menu text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetMenuText( MENU index )
		{
			// Indexes by the enum's numeric value; a value cast from an int outside the enum's
			// range throws IndexOutOfRangeException.
			return m_Menu[ ( int ) index ];
		}


		/// <summary>
		/// return main form text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetMainFormText( MAIN_FORM index )
		{
			// Returns null for FORM_NAME unless the locale file supplied it.
			return m_MainForm[ ( int ) index ];
		}

		/// <summary>
		/// return message text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetMessageText( MESSAGE index )
		{
			return m_Message[ ( int ) index ];
		}


		/// <summary>
		/// return log config text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetLogCfgText( LOGCFG index )
		{
			return m_LogCfg[ ( int ) index ];
		}

		/// <summary>
		/// return view config text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetViewCfgText( VIEWCFG index )
		{
			return m_ViewCfg[ ( int ) index ];
		}

		/// <summary>
		/// return pen config text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetPenCfgText( PENCFG index )
		{
			return m_PenCfg[ ( int ) index ];
		}

		/// <summary>
		/// return statistics text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetStatisticsText( STATISTICS index )
		{
			return m_Statistics[ ( int ) index ];
		}


		/// <summary>
		/// return logging data text.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetLoggingDataText( LOGGINGDATA index )
		{
			return m_LoggingData[ ( int ) index ];
		}

		/// <summary>
		/// Read the string resource from the configuration XML file.
		/// </summary>
		/// <param name="iLocaleId">1- Japanese(Default) 2- English</param>
		private void ReadString( int iLocaleId )
		{
			// Serves as the loop's stop flag: a Version below 1 ends the element walk early.
			bool bOk = true;

			// The locale id becomes part of the file name; for example, localeId 2 gives
			// P0901Mes2.xml.
			string fileName = string.Format( "P0901Mes{0}.xml", iLocaleId );
			XmlDocument xd = new XmlDocument();

			try
			{
				// The file is expected in a config subfolder of the executable's folder, joined
				// with backslashes.
				xd.Load( ExeFolder + "\\config\\" + fileName );

				// Walks the children of the first StringResource root; if that root is absent,
				// Item(0) is null and dereferencing it throws into the catch below. A Version
				// check only stops elements that come after it, because sections read earlier are
				// already applied.
				for ( XmlNode xn1 = xd.SelectNodes( "StringResource" ).Item( 0 ).FirstChild; ( bOk == true ) && ( xn1 != null ); xn1 = xn1.NextSibling )
				{
					// Element names not listed here fall through the switch and are ignored.
					switch ( xn1.Name )
					{
						case "Version":
							int ver;
							// Missing or non-numeric text parses as 0 and counts as too old.
							int.TryParse( xn1.InnerText, out ver );
							if ( ver < 1 )
							{
								bOk = false;
							}
							break;
						case "Menu":
							// Each section passes its own tag and text arrays, which share
							// positions.
							ReadTagString( xn1, m_MenuTag, m_Menu );
							break;
						case "MainForm":
							ReadTagString( xn1, m_MainFormTag, m_MainForm );
							break;
						case "Message":
							ReadTagString( xn1, m_MessageTag, m_Message );
							break;
						case "LogCfg":
							ReadTagString( xn1, m_LogCfgTag, m_LogCfg );
							break;
						case "ViewCfg":
							ReadTagString( xn1, m_ViewCfgTag, m_ViewCfg );
							break;
						case "PenCfg":
							ReadTagString( xn1, m_PenCfgTag, m_PenCfg );
							break;
						case "Statistics":
							ReadTagString( xn1, m_StatisticsTag, m_Statistics );
							break;
						case "LoggingData":
							ReadTagString( xn1, m_LoggingDataTag, m_LoggingData );
							break;
					}

				}
			}
			catch
			{
				// A read or parse failure shows a message box naming the file and keeps every text
				// set before the exception; the constructor still returns normally.
				MessageBox.Show( string.Format( "Cannot read {0}", fileName ), "PROTEM" );
				bOk = false;
			}
		}

		/// <summary>
		/// Read strings from the configuration XML file.
		/// </summary>
		/// <param name="node1"></param>
		/// <param name="tag"></param>
		/// <param name="text"></param>
		private void ReadTagString( XmlNode node1, string[] tag, string[] text )
		{
			// For each child, a linear search looks for the tag with the same name. Example:
			// <Open>Load</Open> under Menu sets m_Menu[1]. Children whose names match no tag are
			// skipped, and if a name appears twice, the later element wins.
			foreach ( XmlNode node2 in node1.ChildNodes )
			{
				for ( int i = 0; i < tag.Length; i++ )
				{
					// string.CompareTo is a culture-sensitive comparison that also compares case,
					// so element names must match the tags' case.
					if ( node2.Name.CompareTo( tag[ i ] ) == 0 )
					{
						text[ i ] = node2.InnerText;
						// Only the first matching position is written for each child.
						break;
					}
				}
			}
		}

	}// class CXmlLogProp

}// namespace CALNEDOR
