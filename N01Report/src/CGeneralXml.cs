/*
 * Holds the general-report item layout, made of six groups A to F of CNwsReport.CItem, together
 * with its base setting. It reads and writes both under a GeneralItem XML element. Reset builds
 * the defaults through CItemGroupList, which creates each group's CItemGroup list, and then
 * registers page and table titles in BaseSetting. ItemGroupListList holds the same six list
 * objects as ItemGroupList. WriteXmlDoc and ReadXmlDoc use matching element names. The accessor
 * methods read and update single items such as zone count, recipe number, sampling time and
 * measured date and time through each item's DataList[0].
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace N01Report
{
	public class CGeneralXml
	{
		#region const variable

		/// <summary>
		/// ReadXmlDoc rejects any stored FormatVersion that differs from this value.
		/// </summary>
		private const int FORMAT_VERSION = 1;

		/* **********************************************************************
		 * ゾーン設定データ
		 * ********************************************************************** */
		public const int GROUP1 = 0;

		/* **********************************************************************
		 * 温度設定レシピ
		 * ********************************************************************** */
		public const int GROUP2 = 1;

		#endregion

		#region sub class

		/// <summary>
		/// Tab order of the item dialog (FormGeneralItem).
		/// </summary>
		public enum ItemPageList { INFORMATION, GA, GB, GC, GD, GE }

		/// <summary>
		/// Item order of the report format combo box.
		/// </summary>
		public enum ReportFormat { STANDARD, CUSTOM }

		/// <summary>
		/// Indexes into ItemArray of group A's single CItemGroup. COUNT_GROUP1 is the array size
		/// passed to that group's constructor.
		/// </summary>
		public class CGA
		{
			public const int GA01 = 0;	//リポート番号
			public const int GA02 = 1;	//リポート名
			public const int GA03 = 2;	//発行日
			public const int GA04 = 3;	//測定日
			public const int GA05 = 4;	//測定時刻
			public const int GA06 = 5;	//測定者
			public const int GA07 = 6;	//N1000通信時間間隔
			public const int GA08 = 7;	//管理番号
			public const int GA09 = 8;	//製品
			public const int GA10 = 9;	//材料
			public const int GA11 = 10;	//測定箇所
			public const int GA12 = 11;	//備考

			public const int COUNT_GROUP1 = 12;
		}

		/// <summary>
		/// Group B has two CItemGroups, so there are two index sets. GB01 to GB07 index the first
		/// group, and GB08 to GB11 restart at 0 because they index the second group, whose size is
		/// COUNT_GROUP2.
		/// </summary>
		public class CGB
		{
			public const int GB01 = 0;	//装置名
			public const int GB02 = 1;	//生産ライン
			public const int GB03 = 2;	//コンベア速度
			public const int GB04 = 3;	//ゾーン数
			public const int GB05 = 4;	//温度設定レシピ番号
			public const int GB06 = 5;	//温度設定レシピ名称
			public const int GB07 = 6;	//備考

			public const int COUNT_GROUP1 = 7;

			public const int GB08 = 0;	//ファン設定値
			public const int GB09 = 1;	//上面温度設定
			public const int GB10 = 2;	//下面温度設定
			public const int GB11 = 3;	//ゾーン長さ

			public const int COUNT_GROUP2 = 4;
		}

		/// <summary>
		/// Like CGB, GC01 indexes the first group. GC02 to GC04 are offsets within each recipe's
		/// block of COUNT_GROUP2 items in the second group.
		/// </summary>
		public class CGC
		{
			public const int GC01 = 0;	//温度設定レシピ名称

			public const int COUNT_GROUP1 = 1;

			public const int GC02 = 0;	//ファン設定値
			public const int GC03 = 1;	//上面温度設定レシピ
			public const int GC04 = 2;	//下面温度設定

			public const int COUNT_GROUP2 = 3;
		}

		public class CGD
		{
			public const int GD01 = 0;	//範囲外総数
			public const int GD02 = 1;	//上限外数
			public const int GD03 = 2;	//上限との差(最小)
			public const int GD04 = 3;	//上限との差(平均)
			public const int GD05 = 4;	//上限との差(最大)
			public const int GD06 = 5;	//下限との差(最大)
			public const int GD07 = 6;	//下限との差(平均)
			public const int GD08 = 7;	//下限との差(最小)
			public const int GD09 = 8;	//下限外数

			public const int COUNT_GROUP1 = 9;
		}

		public class CGE
		{
			public const int GE01 = 0;	//開始温度
			public const int GE02 = 1;	//終了温度
			public const int GE03 = 2;	//最低温度
			public const int GE04 = 3;	//最高温度
			public const int GE05 = 4;	//最大勾配
			public const int GE06 = 5;	//平均勾配

			public const int COUNT_GROUP1 = 6;
		}

		public class CGF
		{
			public const int GF01 = 0;	//任意文字列1
			public const int GF02 = 1;	//任意文字列2
			public const int GF03 = 2;	//任意文字列3
			public const int GF04 = 3;	//任意文字列4
			public const int GF05 = 4;	//任意文字列5
			public const int GF06 = 5;	//任意文字列6
			public const int GF07 = 6;	//任意文字列7
			public const int GF08 = 7;	//任意文字列8
			public const int GF09 = 8;	//任意文字列9
			public const int GF10 = 9;	//任意文字列10

			public const int COUNT_GROUP1 = 10;
		}
		#endregion

		#region class CItemGroupList

		/// <summary>
		/// Builds the default CItemGroup lists for all six groups from a CBaseSetting. Group B and
		/// group D/E depend on the setting's zone and channel text lists, and group C depends on
		/// its recipe text list.
		/// </summary>
		public class CItemGroupList
		{
			/// <summary>
			/// Set once in the constructor to MODE0_GENERAL and never changed by this class.
			/// </summary>
			public CNwsReport.ENUM_REPORT_MODE ReportMode { get; private set; }

			/* **********************************************************************
			 * グループAデータリスト
			 * 測定情報
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> MeasureInformationGA { get; set; }

			/* **********************************************************************
			 * グループBデータリスト
			 * 装置情報
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> EquipmentInformationGB { get; set; }

			/* **********************************************************************
			 * グループCデータリスト
			 * 温度設定値
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> SetPointGC { get; set; }

			/* **********************************************************************
			 * グループDデータリスト
			 * 統計結果
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> StatisticResultGD { get; set; }

			/* **********************************************************************
			 * グループEデータリスト
			 * 測定結果
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> MeasureResultGE { get; set; }

			/* **********************************************************************
			 * グループFデータリスト
			 * 任意文字列
			 * ********************************************************************** */
			public List<CNwsReport.CItemGroup> AnyTextGF { get; set; }

			/* **********************************************************************
			 * コンストラクタ
			 * ********************************************************************** */
			public CItemGroupList(CItemTool.CBaseSetting baseSetting)
			{
				ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL;

				//  グループAの初期化
				InitialMeasureInformationGA();

				//  グループBの初期化
				InitialEquipmentInformationGB(baseSetting.ZoneTextList); //ゾーン数依存

				//  グループCの初期化
				InitialSetPointGC(baseSetting.RecipeTextList,baseSetting.ZoneTextList);//温度レシピ数依存

				//  グループDの初期化
				InitialStatisticResultGD(baseSetting.ChannelTextList);

				// グループEの初期化
				InitialMeasureResultGE(baseSetting.ChannelTextList);

				// グループFの初期化
				InitialAnyTextGF();
			}

			/// <summary>
			/// Replaces MeasureInformationGA with one new group of COUNT_GROUP1 items. Each item is
			/// stored at its CGA index so that the getters below find it, for example GA07 for the
			/// sampling time.
			/// </summary>
			public void InitialMeasureInformationGA()
			{
				string title;

				MeasureInformationGA = new List<CNwsReport.CItemGroup>();

				// GA-1
				CNwsReport.CItemGroup itemGroupGa1 = new CNwsReport.CItemGroup("測定情報", null, true, 1, 1, CGA.COUNT_GROUP1);

				// グループ 測定情報
				title = "リポート番号";
				itemGroupGa1.ItemArray[CGA.GA01] = new CNwsReport.CItem("GA01", 1, 1, 1, 2, 2, 2, 1, 1, 1, title, true, title);

				title = "リポート名";
				itemGroupGa1.ItemArray[CGA.GA02] = new CNwsReport.CItem("GA02", 1, 1, 1, 3, 2, 3, 1, 1, 1, title, true, title);

				title = "発行日";
				itemGroupGa1.ItemArray[CGA.GA03] = new CNwsReport.CItem("GA03", 0, 0, 1, 1, title, true, title);

				title = "測定日";
				itemGroupGa1.ItemArray[CGA.GA04] = new CNwsReport.CItem("GA04", 1, 1, 1, 4, 2, 4, 1, 1, 1, title, true, title);

				title = "測定時刻";
				itemGroupGa1.ItemArray[CGA.GA05] = new CNwsReport.CItem("GA05", 0, 0, 1, 1, title, true, title);

				title = "測定者";
				itemGroupGa1.ItemArray[CGA.GA06] = new CNwsReport.CItem("GA06", 1, 1, 1, 5, 2, 5, 1, 1, 1, title, true, title);

				title = "測定サンプリング周期";
				itemGroupGa1.ItemArray[CGA.GA07] = new CNwsReport.CItem("GA07", 0, 0, 1, 1, title, true, 1.0);

				title = "管理番号";
				itemGroupGa1.ItemArray[CGA.GA08] = new CNwsReport.CItem("GA08", 0, 0, 1, 1, title, true, title);

				title = "製品";
				itemGroupGa1.ItemArray[CGA.GA09] = new CNwsReport.CItem("GA09", 1, 1, 1, 6, 2, 6, 1, 1, 1, title, true, title);

				title = "材料";
				itemGroupGa1.ItemArray[CGA.GA10] = new CNwsReport.CItem("GA10", 1, 1, 1, 7, 2, 7, 1, 1, 1, title, true, title);

				title = "測定箇所";
				itemGroupGa1.ItemArray[CGA.GA11] = new CNwsReport.CItem("GA11", 0, 0, 1, 1, title, true, title);

				title = "備考";
				itemGroupGa1.ItemArray[CGA.GA12] = new CNwsReport.CItem("GA12", 1, 1, 1, 8, 2, 8, 1, 1, 1, title, true, title);

				MeasureInformationGA.Add(itemGroupGa1);
			}

			/// <summary>
			/// Builds two groups. The first is a fixed list of seven items. The second has columns
			/// labelled by zoneTextList, and its items are stored at the GB08 to GB11 indexes.
			/// </summary>
			public void InitialEquipmentInformationGB(List<string> zoneTextList)
			{
				string title;

				EquipmentInformationGB = new List<CNwsReport.CItemGroup>();

				CNwsReport.CItemGroup itemGroupGb1 = new CNwsReport.CItemGroup("装置情報", null, true, 1, 2, CGB.COUNT_GROUP1);

				title = "装置名";
				itemGroupGb1.ItemArray[CGB.GB01] = new CNwsReport.CItem("GB01", 0, 0, 1, 1, title, true, title);

				title = "生産ライン";
				itemGroupGb1.ItemArray[CGB.GB02] = new CNwsReport.CItem("GB02", 1, 2, 1, 2, 2, 2, 1, 1, 1, title, true, title);

				title = "コンベア速度[m/min]";
				itemGroupGb1.ItemArray[CGB.GB03] = new CNwsReport.CItem("GB03", 1, 2, 1, 3, 2, 3, 1, 1, 1, title, true, 0.0);

				title = "ゾーン数";
				itemGroupGb1.ItemArray[CGB.GB04] = new CNwsReport.CItem("GB04", 1, 2, 1, 4, 2, 4, 1, 1, 1, title, true, 8.0);

				title = "温度設定レシピ番号";
				itemGroupGb1.ItemArray[CGB.GB05] = new CNwsReport.CItem("GB05", 0, 0, 1, 1, title, true, 1.0);

				title = "温度設定レシピ名称";
				itemGroupGb1.ItemArray[CGB.GB06] = new CNwsReport.CItem("GB06", 0, 0, 1, 1, title, true, "レシピ1");

				title = "備考";
				itemGroupGb1.ItemArray[CGB.GB07] = new CNwsReport.CItem("GB07", 1, 2, 1, 5, 2, 5, 1, 1, 1, title, true, title);

				EquipmentInformationGB.Add(itemGroupGb1);

				CNwsReport.CItemGroup itemGroupGb2 = new CNwsReport.CItemGroup("ゾーン設定", zoneTextList, true, 1, 3, CGB.COUNT_GROUP2);

				title = "ファン設定";
				itemGroupGb2.ItemArray[CGB.GB08] = new CNwsReport.CItem("GB08", 0, 0, 0, 0, 0, 0, 1, 8, 20, title, true, 0.0);

				title = "上面温度設定[℃]";
				itemGroupGb2.ItemArray[CGB.GB09] = new CNwsReport.CItem("GB09", 1, 3, 1, 2, 2, 2, 1, 8, 20, title, true, 0.0);

				title = "下面温度設定[℃]";
				itemGroupGb2.ItemArray[CGB.GB10] = new CNwsReport.CItem("GB10", 0, 0, 0, 0, 0, 0, 1, 8, 20, title, true, 0.0);

				title = "ゾーン長さ[mm]";
				itemGroupGb2.ItemArray[CGB.GB11] = new CNwsReport.CItem("GB11", 1, 3, 1, 3, 2, 3, 1, 8, 20, title, true, 0.0);

				EquipmentInformationGB.Add(itemGroupGb2);
			}

			/// <summary>
			/// recipeTextList must have at least ten entries, because both loops read indexes 0 to
			/// 9. The first group's single GC01 item gets the ten recipe names copied into
			/// DataList[0..9].
			/// </summary>
			public void InitialSetPointGC(List<string> recipeTextList, List<string> zoneTextList)
			{
				int index;
				string numberedPrefix;
				string namePrefix;
				string title;

				SetPointGC = new List<CNwsReport.CItemGroup>();

				CNwsReport.CItemGroup itemGroupGc1 = new CNwsReport.CItemGroup("温度設定レシピ名称", recipeTextList, true, 2, 1, CGC.COUNT_GROUP1);

				itemGroupGc1.ItemArray[CGC.GC01] = new CNwsReport.CItem("GC01", 0, 0, 10, 10, "温度設定レシピ名称", true, "");

				for (int i = 0; i < 10; i++)
				{
					itemGroupGc1.ItemArray[CGC.GC01].DataList[i] = recipeTextList[i];
				}

				SetPointGC.Add(itemGroupGc1);

				// The second group holds ten blocks of COUNT_GROUP2 items, 30 in all. Item index
				// is recipe index times 3 plus offset, so recipe 2's upper-surface setting lands
				// at 1*3+1 = 4.
				CNwsReport.CItemGroup itemGroupGc2 = new CNwsReport.CItemGroup("温度設定レシピ", zoneTextList, true, 2, 2, 10 * CGC.COUNT_GROUP2);

				for(index=0;index<10;index++)
				{
					numberedPrefix = "レシピ" + (1 + index).ToString() + ":"; //➊レシピフルネーム作成ここから
					namePrefix = recipeTextList[index] + ":";
					title = "ファン設定";
					// The ID number is 2 plus the item index, formatted to two digits. Recipe 1
					// gives GC02 to GC04, and recipe 10 gives 2+27 = 29, so GC29 to GC31. The
					// constructor gets the numbered text, for example レシピ1:ファン設定, and the next
					// line replaces Text with the recipe-name form.
					itemGroupGc2.ItemArray[index * CGC.COUNT_GROUP2 + 0] = new CNwsReport.CItem("GC" + (2 + index*CGC.COUNT_GROUP2 + 0).ToString("d2"), 0, 0, 8, 20, numberedPrefix + title, true, 0.0); //➊レシピフルネーム作成ここまで
					itemGroupGc2.ItemArray[index*CGC.COUNT_GROUP2 + 0].Text = namePrefix + title;

					title = "上面温度設定[℃]";
					itemGroupGc2.ItemArray[index*CGC.COUNT_GROUP2 + 1] = new CNwsReport.CItem("GC" + (2 + index*CGC.COUNT_GROUP2 + 1).ToString("d2"), 0, 0, 8, 20, numberedPrefix + title, true, 0.0);
					itemGroupGc2.ItemArray[index*CGC.COUNT_GROUP2 + 1].Text = namePrefix + title;

					title = "下面温度設定[℃]";
					itemGroupGc2.ItemArray[index*CGC.COUNT_GROUP2 + 2] = new CNwsReport.CItem("GC" + (2 + index*CGC.COUNT_GROUP2 + 2).ToString("d2"), 0, 0, 8, 20, numberedPrefix + title, true, 0.0);
					itemGroupGc2.ItemArray[index*CGC.COUNT_GROUP2 + 2].Text = namePrefix + title;
				}

				SetPointGC.Add(itemGroupGc2);
			}

			/// <summary>
			/// One statistics group with columns labelled by channelTextList. Every item gets
			/// columnEnd 6 for both of the two trailing numeric arguments before the title.
			/// </summary>
			public void InitialStatisticResultGD(List<string> channelTextList)
			{
				string title;
				StatisticResultGD = new List<CNwsReport.CItemGroup>();
				int columnEnd;

				// グループ D
				CNwsReport.CItemGroup itemGroupGD1 = new CNwsReport.CItemGroup("統計結果", channelTextList, true, 1, 4, CGD.COUNT_GROUP1);

				columnEnd = 6;

				title = "範囲外総数";
				itemGroupGD1.ItemArray[CGD.GD01] = new CNwsReport.CItem("GD01", 1, 4, 1, 2, 2, 2, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "上限範囲外数";
				itemGroupGD1.ItemArray[CGD.GD02] = new CNwsReport.CItem("GD02", 1, 4, 1, 3, 2, 3, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "上限との差(最小)";
				itemGroupGD1.ItemArray[CGD.GD03] = new CNwsReport.CItem("GD03", 1, 4, 1, 4, 2, 4, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "上限との差(平均)";
				itemGroupGD1.ItemArray[CGD.GD04] = new CNwsReport.CItem("GD04", 1, 4, 1, 5, 2, 5, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "上限との差(最大)";
				itemGroupGD1.ItemArray[CGD.GD05] = new CNwsReport.CItem("GD05", 1, 4, 1, 6, 2, 6, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "下限との差(最大)";
				itemGroupGD1.ItemArray[CGD.GD06] = new CNwsReport.CItem("GD06", 1, 4, 1, 7, 2, 7, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "下限との差(平均)";
				itemGroupGD1.ItemArray[CGD.GD07] = new CNwsReport.CItem("GD07", 1, 4, 1, 8, 2, 8, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "下限との差(最小)";
				itemGroupGD1.ItemArray[CGD.GD08] = new CNwsReport.CItem("GD08", 1, 4, 1, 9, 2, 9, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "下限範囲外数";
				itemGroupGD1.ItemArray[CGD.GD09] = new CNwsReport.CItem("GD09", 1, 4, 1, 10, 2, 10, 1, columnEnd, columnEnd, title, false, 0.0);

				StatisticResultGD.Add(itemGroupGD1);
			}

			/// <summary>
			/// Same layout as group D, with six result items in the same argument pattern.
			/// </summary>
			public void InitialMeasureResultGE(List<string> channelTextList)
			{
				string title;
				MeasureResultGE = new List<CNwsReport.CItemGroup>();
				int columnEnd;

				// グループ E
				CNwsReport.CItemGroup itemGroupGe1 = new CNwsReport.CItemGroup("測定結果", channelTextList, true, 1, 5, CGE.COUNT_GROUP1);

				columnEnd = 6;

				title = "開始温度[℃]";
				itemGroupGe1.ItemArray[CGE.GE01] = new CNwsReport.CItem("GE01", 1, 4, 1, 11, 2, 11, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "終了温度[℃]";
				itemGroupGe1.ItemArray[CGE.GE02] = new CNwsReport.CItem("GE02", 1, 4, 1, 12, 2, 12, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "最低温度[℃]";
				itemGroupGe1.ItemArray[CGE.GE03] = new CNwsReport.CItem("GE03", 1, 4, 1, 13, 2, 13, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "最高温度[℃]";
				itemGroupGe1.ItemArray[CGE.GE04] = new CNwsReport.CItem("GE04", 1, 4, 1, 14, 2, 14, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "最大勾配[℃/sec]";
				itemGroupGe1.ItemArray[CGE.GE05] = new CNwsReport.CItem("GE05", 1, 4, 1, 15, 2, 15, 1, columnEnd, columnEnd, title, false, 0.0);

				title = "平均勾配[℃/sec]";
				itemGroupGe1.ItemArray[CGE.GE06] = new CNwsReport.CItem("GE06", 1, 4, 1, 16, 2, 16, 1, columnEnd, columnEnd, title, false, 0.0);

				MeasureResultGE.Add(itemGroupGe1);
			}

			/// <summary>
			/// One group of ten free-text items, created with a null column list and empty default
			/// text.
			/// </summary>
			public void InitialAnyTextGF()
			{
				string title;

				int FMT_MANEDIT = 20;

				AnyTextGF = new List<CNwsReport.CItemGroup>();
				// グループ F
				CNwsReport.CItemGroup itemGroupGF1 = new CNwsReport.CItemGroup("任意文字列", null, false, 0, 0, CGF.COUNT_GROUP1);

				title = "任意文字列";
				// GF01 is 0 and GF10 is 9, so the condition lets i run from 0 to 9. That gives IDs
				// GF01 to GF10 and titles 任意文字列1 to 任意文字列10.
				for (int i = 0; CGF.GF01 <= i && i <= CGF.GF10; i++)
				{
					itemGroupGF1.ItemArray[CGF.GF01 + i] = new CNwsReport.CItem("GF" + (1 + i).ToString("d2"), 0, 0, 0, 0, 0, 0, 1, 1, FMT_MANEDIT, title + (i + 1).ToString(), true, "");
				}
				AnyTextGF.Add(itemGroupGF1);
			}
		}

		#endregion

		#region public propartyios

		public int FormatVersion { get; set; }

		public CItemTool.CBaseSetting BaseSetting { get; set; }

		public CItemGroupList ItemGroupList { get; set; }

		/// <summary>
		/// Holds the same six list objects as ItemGroupList, in order A to F, so edits through
		/// either path are shared. Reset rebuilds both together.
		/// </summary>
		public List<List<CNwsReport.CItemGroup>> ItemGroupListList { get; set; }

		#endregion

		#region private valiable

		/// <summary>
		/// Null until WriteXmlDoc stores the document that WriteXmlDocItemGroup creates elements
		/// from.
		/// </summary>
		private XmlDocument XmlDoc { get; set; }

		private CNwsReport NwsReport { get; set; }

		#endregion

		#region constructor

		/// <summary>
		/// Builds the full default layout right away, so every property is populated after
		/// construction.
		/// </summary>
		public CGeneralXml(CNwsReport nwsReport)
		{
			NwsReport = nwsReport;
			Reset();
		}

		/// <summary>
		/// Rebuilds BaseSetting first, because CItemGroupList reads its zone, recipe and channel
		/// lists. The six groups are built next, then their titles are registered into BaseSetting.
		/// Any earlier group lists are replaced.
		/// </summary>
		public void Reset()
		{
			FormatVersion = 1;

			BaseSetting = new CItemTool.CBaseSetting(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);

			ItemGroupList = new CItemGroupList(BaseSetting);

			ItemGroupListList = new List<List<CNwsReport.CItemGroup>>
			{
				ItemGroupList.MeasureInformationGA,
				ItemGroupList.EquipmentInformationGB,
				ItemGroupList.SetPointGC,
				ItemGroupList.StatisticResultGD,
				ItemGroupList.MeasureResultGE,
				ItemGroupList.AnyTextGF
			};

			//	リポート設定画面のページ、リポートのタイトルを登録
			BaseSetting.TableTitleListList[0][0] = ItemGroupList.MeasureInformationGA[0].Title;
			// The item constants are used here as list indexes. GB01 is 0, so this is the first
			// group B title, 装置情報. GB02 is 1, so the next line takes the second group B title,
			// ゾーン設定. GE01 is 0, so the line after that takes 測定結果.
			BaseSetting.TableTitleListList[0][1] = ItemGroupList.EquipmentInformationGB[CGB.GB01].Title;
			BaseSetting.TableTitleListList[0][2] = ItemGroupList.EquipmentInformationGB[CGB.GB02].Title;
			BaseSetting.TableTitleListList[0][3] = ItemGroupList.MeasureResultGE[CGE.GE01].Title;

			// The two tab captions for page 0 are joined with a comma into one string.
			BaseSetting.PageTitleList[0] = CText2.TextReportSettingItem.TabControl.Condition + "," + CText2.TextReportSettingItem.TabControl.ResultSummary; //"条件,結果";
			BaseSetting.PageTitleList[1] = CText2.TextReportSettingItem.TabControl.SetPoint; //"設定値";

			XmlDoc = null;
		}

		#endregion

		#region XML save

		/// <summary>
		/// Appends a GeneralItem element to rootNode, with FormatVersion, BaseSetting and ItemGroup
		/// children in that order. The document is stored first, because WriteXmlDocItemGroup
		/// creates its elements through XmlDoc.
		/// </summary>
		internal void WriteXmlDoc(XmlDocument xmlDocument, XmlElement rootNode)
		{
			XmlDoc = xmlDocument;

			XmlElement node1;

			//  ゼネラルリポート設定
			node1 = xmlDocument.CreateElement("GeneralItem");
			rootNode.AppendChild(node1);

			XmlElement node2;

			//	フォーマットバージョン
			node2 = XmlDoc.CreateElement("FormatVersion");
			node2.InnerText = FormatVersion.ToString();

			node1.AppendChild(node2);

			// ベース設定
			node2 = XmlDoc.CreateElement("BaseSetting");
			CItemTool.WriteXmlBaseSetting(XmlDoc, node2, BaseSetting);
			node1.AppendChild(node2);

			//  ItemGroup
			node2 = XmlDoc.CreateElement("ItemGroup");
			WriteXmlDocItemGroup(node2);
			node1.AppendChild(node2);
		}

		/// <summary>
		/// Writes one child element per group under ItemGroup. Each element name must match a case
		/// in ReadXmlItemGroup, or that group is skipped on load.
		/// </summary>
		private void WriteXmlDocItemGroup(XmlElement node1)
		{
			//  グループA:測定情報
			XmlElement node2 = XmlDoc.CreateElement("MeasureInformationGA");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.MeasureInformationGA);
			node1.AppendChild(node2);

			//  グループB:装置情報
			node2 = XmlDoc.CreateElement("EquipmentInformationGB");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.EquipmentInformationGB);
			node1.AppendChild(node2);

			//  グループC:温度設定値
			node2 = XmlDoc.CreateElement("SetPointGC");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.SetPointGC);
			node1.AppendChild(node2);

			//  グループD:統計結果
			node2 = XmlDoc.CreateElement("StatisticResultGD");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.StatisticResultGD);
			node1.AppendChild(node2);

			//  グループE:測定結果
			node2 = XmlDoc.CreateElement("MeasureResultGE");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.MeasureResultGE);
			node1.AppendChild(node2);

			//  グループF:任意文字列
			node2 = XmlDoc.CreateElement("AnyTextGF");
			CItemTool.WriteXmlItemGroup(XmlDoc, node2, ItemGroupList.AnyTextGF);
			node1.AppendChild(node2);
		}

		#endregion

		#region XML Loads

		/// <summary>
		/// Looks for GeneralItem elements under rootNode and ignores other child names. It returns
		/// false on a version mismatch or when a group read fails. Parts read before the failure
		/// stay applied. When no FormatVersion element is present, no version check happens and the
		/// result can still be true.
		/// </summary>
		internal bool ReadXmlDoc(XmlNode rootNode)
		{
			int formatVersion;

			foreach (XmlNode node1 in rootNode.ChildNodes)
			{
				//	ゼネラルリポート設定
				if (node1.Name == "GeneralItem")
				{
					//	次の階層を処理
					foreach (XmlNode node2 in node1.ChildNodes)
					{
						switch (node2.Name)
						{
						//	フォーマットバージョン
						case "FormatVersion":
							// If parsing fails, formatVersion is 0, which differs from
							// FORMAT_VERSION, so unreadable text is rejected the same way as a
							// wrong number.
							int.TryParse(node2.InnerText, out formatVersion);
							if (formatVersion != FORMAT_VERSION)
							{
								return false;
							}
							FormatVersion = formatVersion;
							break;
						//	基本設定
						case "BaseSetting":
							CItemTool.ReadXmlBaseSetting(node2, BaseSetting);
							break;
						//	ItemGroup
						case "ItemGroup":
							if (ReadXmlItemGroup(node2) == false)
							{
								return false;
							}
							break;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Loads each known group element into the existing list of the same group and stops with
		/// false at the first one GetItemFromNode rejects. Groups read earlier keep their loaded
		/// values.
		/// </summary>
		private bool ReadXmlItemGroup(XmlNode node1)
		{
			//  次の階層を処理
			foreach (XmlNode node2 in node1.ChildNodes)
			{
				switch (node2.Name)
				{
					//  グループA:測定情報
					case "MeasureInformationGA":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.MeasureInformationGA) == false)
						{
							return false;
						}
						break;
					//  グループB:装置情報
					case "EquipmentInformationGB":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.EquipmentInformationGB) == false)
						{
							return false;
						}
						break;
					//  グループC:温度設定値
					case "SetPointGC":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.SetPointGC) == false)
						{
							return false;
						}
						break;
					//  グループD:統計結果
					case "StatisticResultGD":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.StatisticResultGD) == false)
						{
							return false;
						}
						break;
					//  グループE:測定結果
					case "MeasureResultGE":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.MeasureResultGE) == false)
						{
							return false;
						}
						break;
					//  グループF:任意文字列
					case "AnyTextGF":
						if (CItemTool.GetItemFromNode(node2, ItemGroupList.AnyTextGF) == false)
						{
							return false;
						}
						break;
				}
			}

			return true;
		}

		#endregion

		#region member function

		/// <summary>
		/// Reads DataList[0] of the GB04 item in group B's first group as text and converts it with
		/// CDataTool.GetIntData. GetRecipeNumber and GetNwsSamplingTime follow the same pattern for
		/// GB05 and GA07.
		/// </summary>
		public int GetZoneCount()
		{
			return CDataTool.GetIntData(ItemGroupList.EquipmentInformationGB[GROUP1].ItemArray[CGB.GB04].DataList[0].ToString());
		}

		public int GetRecipeNumber()
		{
			return CDataTool.GetIntData(ItemGroupList.EquipmentInformationGB[GROUP1].ItemArray[CGB.GB05].DataList[0].ToString());
		}

		public double GetNwsSamplingTime()
		{
			return CDataTool.GetDoubleData(ItemGroupList.MeasureInformationGA[GROUP1].ItemArray[CGA.GA07].DataList[0].ToString());
		}

		/// <summary>
		/// Accepts 1.0 to 60.0 inclusive, so 0.5 returns false and 60.0 is accepted. An
		/// out-of-range value leaves the stored value unchanged.
		/// </summary>
		public bool UpdateNwsSamplingTime(double nwsSamplingTime)
		{
			if ((nwsSamplingTime < 1.0) || (60.0 < nwsSamplingTime))
			{	//	警告
				return false;
			}

			// The parsed current value is compared for exact equality, so resending the stored
			// value returns true without saving the project file.
			if (GetNwsSamplingTime() != nwsSamplingTime)
			{	//	変更ありの場合、設定値のファイルを更新する

				ItemGroupList.MeasureInformationGA[GROUP1].ItemArray[CGA.GA07].DataList[0] = nwsSamplingTime.ToString();

				// The new value is already stored in memory before the save, and it stays there
				// even when the save fails and false is returned.
				if (NwsReport.SaveReportProjectFile() == false)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Splits the DateTime into date (the current culture's short date) and time (the current
		/// culture's long time), the two parts of its default string form.
		/// </summary>
		public void UpdateMeasuredDateTime(DateTime dateTime)
		{
			string text;

			// Both strings depend on the current culture, so the same instant is stored as
			// different text under different cultures.
			text = dateTime.ToString("d");
			ItemGroupList.MeasureInformationGA[GROUP1].ItemArray[CGA.GA04].DataList[0] = text;

			text = dateTime.ToString("T");
			ItemGroupList.MeasureInformationGA[GROUP1].ItemArray[CGA.GA05].DataList[0] = text;
		}

		#endregion

	}
}
