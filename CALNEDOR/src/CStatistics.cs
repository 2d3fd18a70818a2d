using System;

namespace CALNEDOR
{
	/// <summary>
	/// 統計処理
	/// </summary>
	public class CStatistics
	{
		#region メンバ

		/// <summary>
		/// ログデータ
		/// </summary>
		private CLogData m_LogData;

		/// <summary>
		/// 排他制御
		/// </summary>
		private object m_Lock;

		/// <summary>
		/// 最小値
		/// </summary>
		private float m_Min;

		/// <summary>
		/// 最小値回数
		/// </summary>
		private int m_MinCount;

		/// <summary>
		/// 最小値 測定開始日付
		/// </summary>
		private DateTime m_MinStartDateTime;

		/// <summary>
		/// 最大値
		/// </summary>
		private float m_Max;

		/// <summary>
		/// 最大値回数
		/// </summary>
		private int m_MaxCount;

		/// <summary>
		/// 最大値 測定開始日付
		/// </summary>
		private DateTime m_MaxStartDateTime;

		/// <summary>
		/// 合計
		/// </summary>
		private double m_Sum;

		/// <summary>
		/// 平均値
		/// </summary>
		private double m_Average;

		/// <summary>
		/// 平均値回数
		/// </summary>
		private long m_SumCount;

		/// <summary>
		/// 平均値 測定開始日付
		/// </summary>
		private DateTime m_SumStartDateTime;

		/// <summary>
		/// 最初のデータか否か（最小値）
		/// </summary>
		private bool m_IsWaitInitialMin;

		/// <summary>
		/// 最初のデータか否か（最大値）
		/// </summary>
		private bool m_IsWaitInitialMax;

		/// <summary>
		/// 最初のデータか否か（平均値）
		/// </summary>
		private bool m_IsWaitInitialAverage;
		#endregion メンバ

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CStatistics(CLogData logData)
		{
			m_LogData = logData;
			m_Lock = new object();
			// Reset goes through the locked properties, so the lock must be created before this
			// call.
			Reset();
		}
		#endregion コンストラクタ

		#region 公開メソッド

		/// <summary>
		/// 最小値
		/// </summary>
		public float Min
		{
			get
			{
				lock (m_Lock)
				{
					return m_Min;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Min = value;
				}
			}
		}

		/// <summary>
		/// 最小値回数
		/// </summary>
		public int MinCount
		{
			get
			{
				lock (m_Lock)
				{
					return m_MinCount;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_MinCount = value;
				}
			}
		}

		/// <summary>
		/// 最小値 測定開始日付
		/// </summary>
		public DateTime MinStartDateTime
		{
			get
			{
				lock (m_Lock)
				{
					return m_MinStartDateTime;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_MinStartDateTime = value;
				}
			}
		}

		/// <summary>
		/// 最大値
		/// </summary>
		public float Max
		{
			get
			{
				lock (m_Lock)
				{
					return m_Max;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Max = value;
				}
			}
		}

		/// <summary>
		/// 最大値回数
		/// </summary>
		public int MaxCount
		{
			get
			{
				lock (m_Lock)
				{
					return m_MaxCount;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_MaxCount = value;
				}
			}
		}

		/// <summary>
		/// 最大値 測定開始日付
		/// </summary>
		public DateTime MaxStartDateTime
		{
			get
			{
				lock (m_Lock)
				{
					return m_MaxStartDateTime;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_MaxStartDateTime = value;
				}
			}
		}

		/// <summary>
		/// 合計
		/// </summary>
		public double Sum
		{
			get
			{
				lock (m_Lock)
				{
					return m_Sum;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Sum = value;
				}
			}
		}

		/// <summary>
		/// 平均値
		/// </summary>
		public double Average
		{
			get
			{
				lock (m_Lock)
				{
					return m_Average;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Average = value;
				}
			}
		}

		/// <summary>
		/// 平均値回数
		/// </summary>
		public long SumCount
		{
			get
			{
				lock (m_Lock)
				{
					return m_SumCount;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_SumCount = value;
				}
			}
		}

		/// <summary>
		/// 平均値 測定開始日付
		/// </summary>
		public DateTime SumStartDateTime
		{
			get
			{
				lock (m_Lock)
				{
					return m_SumStartDateTime;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_SumStartDateTime = value;
				}
			}
		}

		/// <summary>
		/// 最初のデータか否か
		/// </summary>
		public bool IsWaitInitialMin
		{
			get
			{
				lock (m_Lock)
				{
					return m_IsWaitInitialMin;
				}
				
			}
			set
			{
				lock (m_Lock)
				{
					m_IsWaitInitialMin = value;
				}
			}
		}

		/// <summary>
		/// 最初のデータか否か
		/// </summary>
		public bool IsWaitInitialMax
		{
			get
			{
				lock (m_Lock)
				{
					return m_IsWaitInitialMax;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_IsWaitInitialMax = value;
				}
			}
		}

		/// <summary>
		/// 最初のデータか否か
		/// </summary>
		public bool IsWaitInitialAverage
		{
			get
			{
				lock (m_Lock)
				{
					return m_IsWaitInitialAverage;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_IsWaitInitialAverage = value;
				}
			}
		}

		/// <summary>
		/// リセット
		/// </summary>
		public void Reset()
		{
			// Each property locks on its own, so a reset can interleave with a concurrent
			// Calculate; readers may see a mix of old and new values.
			Min = 0;
			MinCount = 0;
			MinStartDateTime = DateTime.Now;

			Max = 0;
			MaxCount = 0;
			MaxStartDateTime = DateTime.Now;

			Sum = 0;
			Average = 0;
			SumCount = 0;
			SumStartDateTime = DateTime.Now;

			IsWaitInitialMin = true;
			IsWaitInitialMax = true;
			IsWaitInitialAverage = true;
		}

		/// <summary>
		/// 計算
		/// </summary>
		/// <param name="current"></param>
		/// <param name="time"></param>
		public void Calculate(float current, DateTime time)
		{
			//最小値 計算
			MinCount++;
			if (!IsWaitInitialMin)
			{
				// The comparison is done in decimal and the result cast back to float; a NaN or
				// infinite input would throw an OverflowException when converted to decimal.
				Min = (float)Math.Min((decimal)Min, (decimal)current);
			}
			else
			{
				Min = current;
				MinStartDateTime = time;
				IsWaitInitialMin = false;
			}

			//最大値 計算
			MaxCount++;
			if (!IsWaitInitialMax)
			{
				Max = (float)Math.Max((decimal)Max, (decimal)current);
			}
			else
			{
				Max = current;
				MaxStartDateTime = time;
				IsWaitInitialMax = false;
			}

			//平均値 計算
			SumCount++;
			// Sum is added in decimal and stored back as a double, keeping double precision over
			// long runs.
			Sum = (double)((decimal)Sum + (decimal)current);
			if (!IsWaitInitialAverage)
			{
				// For example, after samples 2, 4 and 6, Sum is 12 and SumCount is 3, so Average
				// is 4.
				Average = (float)((decimal)Sum / SumCount);
			}
			else
			{
				// The first sample sets the average directly, which equals Sum / 1, and also
				// records the time when averaging starts.
				Average = current;
				SumStartDateTime = time;
				IsWaitInitialAverage = false;
			}
		}
		#endregion 公開メソッド
	}
}
