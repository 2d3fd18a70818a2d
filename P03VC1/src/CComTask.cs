namespace P03VC1 {
	/// <summary>
	/// 通信タスク情報クラス
	/// </summary>
	public class CComTask {
		//------------------------------------------------------------------------------------------
		//  定数
		//------------------------------------------------------------------------------------------
		/// <summary>	最大 通信タスクレベル	</summary>
		public const int TASK_LEVEL_MAX = 5;
		/// <summary>	処理属性マスク	(レシピ実行、データログ挿入を伴わない) </summary>
		public const int PROC_ATTRIB_MASK_NONE = (0);
		/// <summary>	処理属性マスク	(データログ挿入＋レシピ実行を伴う)	</summary>
		public const int PROC_ATTRIB_MASK_RECIPE = (1);
		/// <summary>	処理属性マスク	(データログ挿入を伴うが、レシピ実行は伴わない) </summary>
		public const int PROC_ATTRIB_MASK_LOGGING = (2);
		/// <summary>	処理属性マスク	(制限なし) </summary>
		public const int PROC_ATTRIB_MASK_LIMITLESS = int.MaxValue;


		//------------------------------------------------------------------------------------------
		//  メンバ変数
		//------------------------------------------------------------------------------------------
		private object m_Lock;

		/// <summary>	実行結果	</summary>
		private int m_Result;
		/// <summary>	通信タスクレベル	</summary>
		private int m_Level;
		/// <summary>	タスクNo.	</summary>
		private ushort m_TaskId;
		/// <summary>	処理対象アドレス	</summary>
		private int m_ActAddress;
		/// <summary>	処理対象アイテム番号	</summary>
		private int m_ActItemNum; 
		/// <summary>	処理対象チャネル番号	</summary>
		private int m_ActChNum;
		/// <summary>	最終処理対象CType情報	</summary>
		private CCType m_ActCType;
		/// <summary>	最終取得データ	</summary>
		private CData m_ActData;
		/// <summary>	処理先頭アイテム番号	</summary>
		private int m_ItemNumTop;
		/// <summary>	処理対象アイテム数	</summary>
		private int m_ItemNumLen;
		/// <summary>	処理先頭チャネル番号	</summary>
		private int m_ChNumTop;
		/// <summary>	処理対象チャネル数	</summary>
		private int m_ChNumLen;
		/// <summary>	処理周期 (秒)	</summary>
		private uint m_CycleTime;
		/// <summary>	[RO] 書き込みフラグ (false:読み込み、true:書き込み)		</summary>
		private bool m_IsWrite;
		/// <summary>	ループ有り	</summary>
		private bool m_IsLoop;
		/// <summary>	処理属性マスク値	</summary>
		private int m_ProcAttribMask;
		/// <summary>通信タスク関連イベントデリゲート</summary>
		private ComTaskEventHandle m_EventHandle;
		/// <summary>	[RO] 最終処理コントローラ値	</summary>
		private int m_ActControllerItemNum;
		/// <summary>	[RO] トータルデータ数		</summary>
		private int m_TotalDataCount;
		/// <summary>	[RO] 経過データ数		</summary>
		private int m_ProgressDataCount;
		/// <summary>	[RO] 経過通信回数		</summary>
		private ushort m_ProgressComCount;
		/// <summary>	応答待ちフラグ</summary>
		private bool m_IsWaitReceive;
		/// <summary>	タスク削除要求</summary>
		private bool m_IsRequestDeleteTask;

		/// <summary>
		/// 通信タスクイベントデリゲート
		/// </summary>
		public delegate void ComTaskEventHandle(CComTask task);


		//------------------------------------------------------------------------------------------
		//  コンストラクタ～デストラクタ
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CComTask() {
			// 同期オブジェクト
			m_Lock = new object();

			// プロパティ初期化
			m_Result = 0;
			m_Level = 0;
			m_TaskId = 0;
			m_ActAddress = 0;
			m_ActItemNum = 0;
			m_ActChNum = 0;
			m_ActCType = null;
			m_ActData = null;
			m_ItemNumTop = 0;
			// ItemNumLen and ChNumLen start at 0 here, below the minimum of 1 their setters allow.
			m_ItemNumLen = 0;
			m_ChNumTop = 0;
			m_ChNumLen = 0;
			m_CycleTime = 0;
			m_IsWrite = false;
			m_IsLoop = false;
			m_ProcAttribMask = (PROC_ATTRIB_MASK_NONE);
			m_EventHandle = null;
			m_ActControllerItemNum = 0;
			m_TotalDataCount = 0;
			m_ProgressDataCount = 0;
			m_ProgressComCount = 0;
			m_IsWaitReceive = false;
			m_IsRequestDeleteTask = false;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src">	コピー元			</param>
		public CComTask(CComTask src) {
			// 同期オブジェクト
			m_Lock = new object();

			// The lock object has to exist before this call, since every property used by Copy
			// locks on it.
			Copy( this, src );
		}

		/// <summary>
		/// 結果取得
		/// </summary>
		public int Result {
			get {
				lock( m_Lock ) {
					return m_Result;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_Result = value;
				}
			}
		}

		/// <summary>
		/// 通信タスクレベル
		/// </summary>
		public int Level {
			get {
				lock( m_Lock ) {
					return m_Level;
				}
			}
			set {
				// Levels are clamped to 0..TASK_LEVEL_MAX, so 7 is stored as 5 and -2 as 0, never
				// raising an error.
				if( value < 0 )	{
					value = 0;
				}
				else if( TASK_LEVEL_MAX < value )	{
					value = TASK_LEVEL_MAX;
				}
				lock( m_Lock ) {
					m_Level = value;
				}
			}
		}

		/// <summary>
		/// タスクNo.取得
		/// </summary>
		public ushort TaskId {
			get {
				lock( m_Lock ) {
					return m_TaskId;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_TaskId = value;
				}
			}
		}

		/// <summary>
		/// 処理対象アドレス取得
		/// </summary>
		public int ActAddress {
			get {
				lock( m_Lock ) {
					return m_ActAddress;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_ActAddress = value;
				}
			}
		}

		/// <summary>
		/// 処理対象アイテム番号取得
		/// </summary>
		public int ActItemNum {
			get {
				lock( m_Lock ) {
					return m_ActItemNum;
				}
			}
			internal set {
				// Negative item numbers are stored as 0 instead of being rejected.
				if( value < 0 )	{
					value = 0;
				}
				lock( m_Lock ) {
					m_ActItemNum = value;
				}
			}
		}

		/// <summary>
		/// 処理対象チャネル番号取得
		/// </summary>
		public int ActChNum {
			get {
				lock( m_Lock ) {
					return m_ActChNum;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_ActChNum = value;
				}
			}
		}

		/// <summary>
		/// 最終処理対象CType情報取得
		/// </summary>
		public CCType ActCType {
			get {
				lock( m_Lock ) {
					return m_ActCType;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_ActCType = value;
				}
			}
		}

		/// <summary>
		/// 取得データ取得
		/// </summary>
		public CData ActData {
			get {
				lock( m_Lock ) {
					return m_ActData;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_ActData = value;
				}
			}
		}

		/// <summary>
		/// 処理先頭アイテム番号
		/// </summary>
		public int ItemNumTop {
			get {
				lock( m_Lock ) {
					return m_ItemNumTop;
				}
			}
			set {
				// Negative start item numbers are stored as 0.
				if( value < 0 ) {
					value = 0;
				}
				lock( m_Lock ) {
					m_ItemNumTop = value;
				}
			}
		}

		/// <summary>
		/// 処理対象アイテム数
		/// </summary>
		public int ItemNumLen {
			get {
				lock( m_Lock ) {
					return m_ItemNumLen;
				}
			}
			set {
				// The item count is kept within 1..2000; 0 becomes 1 and 2500 becomes 2000.
				if( value < 1 ) {
					value = 1;
				}
				else if( 2000 < value ) {
					value = 2000;
				}
				lock( m_Lock ) {
					m_ItemNumLen = value;
				}
			} 
		}

		/// <summary>
		/// 処理先頭チャネル番号
		/// </summary>
		public int ChNumTop {
			get {
				lock( m_Lock ) {
					return m_ChNumTop;
				}
			}
			set {
				// The first channel is kept within 0..1023, so together with ChNumLen (1..1024) a
				// range starting at 0 can cover at most 1024 channels.
				if( value < 0 ) {
					value = 0;
				}
				else if( 1023 < value ) {
					value = 1023;
				}
				lock( m_Lock ) {
					m_ChNumTop = value;
				}
			}
		}

		/// <summary>
		/// 処理対象チャネル数
		/// </summary>
		public int ChNumLen {
			get {
				lock( m_Lock ) {
					return m_ChNumLen;
				}
			}
			set {
				// The channel count is kept within 1..1024; 0 becomes 1.
				if( value < 1 ) {
					value = 1;
				}
				else if( 1024 < value ) {
					value = 1024;
				}
				lock( m_Lock ) {
					m_ChNumLen = value;
				}
			}
		}

		/// <summary>
		/// 処理周期取得 (秒)	(0秒～3600秒=1時間)
		/// </summary>
		public uint CycleTime {
			get {
				lock( m_Lock ) {
					return m_CycleTime;
				}
			}
			set {
				if( value < 0 ) {
					value = 0;
				}
				else if( 3600 < value ) {
					value = 3600;
				}
				lock( m_Lock ) {
					m_CycleTime = value;
				}
			} 
		}

		/// <summary>
		/// 書き込みフラグ設定・取得 (false:読み込み、true:書き込み)
		/// </summary>
		public bool IsWrite {
			get{
				lock( m_Lock ) {
					return m_IsWrite;
				}
			}
			set{
				lock( m_Lock ) {
					m_IsWrite = value;
				}
			}
		}

		/// <summary>
		/// ループ有り/ループ終了
		/// </summary>
		public bool IsLoop {
			get {
				lock( m_Lock ) {
					return m_IsLoop;
				}
			}
			set {
				lock( m_Lock ) {
					m_IsLoop = value;
				}
			}
		}

		/// <summary>
		/// 処理属性マスク
		/// </summary>
		public int ProcAttribMask {
			get {
				lock( m_Lock ) {
					return m_ProcAttribMask;
				}
			}
			set {
				// Only 0, 1, 2 and int.MaxValue are kept; any other value, such as 3 or -1, falls
				// back to PROC_ATTRIB_MASK_NONE rather than being rejected.
				if( ( ( value < PROC_ATTRIB_MASK_NONE ) || ( PROC_ATTRIB_MASK_LOGGING < value ) ) && ( value != PROC_ATTRIB_MASK_LIMITLESS ) ) {
					value = PROC_ATTRIB_MASK_NONE;
				}
				lock( m_Lock ) {
					m_ProcAttribMask = value;
				}
			}
		}

		/// <summary>
		/// 通信タスクイベントハンドルの設定
		/// </summary>
		public ComTaskEventHandle EventHandle {
			get {
				lock( m_Lock ) {
					return m_EventHandle;
				}
			}
			set {
				lock( m_Lock ) {
					m_EventHandle = value;
				}
			}
		}

		/// <summary>
		/// 最終処理コントローラ値取得
		/// </summary>
		public int ActControllerItemNum {
			get {
				lock( m_Lock ) {
					return m_ActControllerItemNum;
				}
			}
			internal set {
				// Negative controller values are stored as 0.
				if( value < 0 ) {
					value = 0;
				}
				lock( m_Lock ) {
					m_ActControllerItemNum = value;
				}
			}
		}



		/// <summary>
		/// トータルデータ数取得
		/// </summary>
		public int TotalDataCount {
			get {
				lock( m_Lock ) {
					return m_TotalDataCount;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_TotalDataCount = value;
				}
			}
		}

		/// <summary>
		/// 経過データ数取得
		/// </summary>
		public int ProgressDataCount {
			get {
				lock( m_Lock ) {
					return m_ProgressDataCount;
				}
			}
			internal set {
				// The total is read under its own lock and the field is written under another, so
				// a total changed between the two can leave progress above the new total.
				if( TotalDataCount < value ) {
					value = TotalDataCount;
				}
				lock( m_Lock ) {
					m_ProgressDataCount = value;
				}
			}
		}

		/// <summary>
		/// 経過通信回数取得
		/// </summary>
		public ushort ProgressComCount {
			get {
				lock( m_Lock ) {
					return m_ProgressComCount;
				}
			}
			internal set {
				lock( m_Lock ) {
					m_ProgressComCount = value;
				}
			}
		}


		/// <summary>
		/// 応答待ちフラグ設定・取得
		/// </summary>
		internal bool IsWaitReceive {
			get {
				lock( m_Lock ) {
					return m_IsWaitReceive;
				}
			}
			set {
				lock( m_Lock ) {
					m_IsWaitReceive = value;
				}
			}
		}

		/// <summary>
		/// タスク削除要求設定・取得
		/// </summary>
		internal bool IsRequestDeleteTask {
			get {
				lock( m_Lock ) {
					return m_IsRequestDeleteTask;
				}
			}
			set {
				lock( m_Lock ) {
					m_IsRequestDeleteTask = value;
				}
			}
		}



		/// <summary>
		/// 通信タスク情報コピー (dst=src)
		/// </summary>
		/// <param name="dst">	コピー先	</param>
		/// <param name="src">　コピー元	</param>
		public static void Copy(CComTask dst, CComTask src) {
			// A null on either side makes the copy a silent no-op, so the destination keeps
			// whatever it held.
			if( (dst != null) && (src != null) ) {
				// Each property locks on its own, so the values read from src are not one
				// consistent snapshot if another thread updates it mid-copy.
				dst.Result			 = src.Result;
				dst.Level			 = src.Level;
				dst.TaskId			 = src.TaskId;
				dst.ActAddress		 = src.ActAddress;
				dst.ActItemNum		 = src.ActItemNum;
				dst.ActChNum		 = src.ActChNum;
				// Only the references are assigned here, so both tasks point at the same CType and
				// data objects.
				dst.ActCType		 = src.ActCType;
				dst.ActData			 = src.ActData;
				dst.ItemNumTop		 = src.ItemNumTop;
				// Copying goes through the clamping setters, so a task whose ItemNumLen or
				// ChNumLen is still the constructor's 0 ends up with 1 in the copy.
				dst.ItemNumLen		 = src.ItemNumLen;
				dst.ChNumTop		 = src.ChNumTop;
				dst.ChNumLen		 = src.ChNumLen;
				dst.CycleTime		 = src.CycleTime;
				dst.IsWrite			 = src.IsWrite;
				dst.IsLoop			 = src.IsLoop;
				dst.ProcAttribMask	 = src.ProcAttribMask;
				dst.EventHandle		 = src.EventHandle;
				dst.ActControllerItemNum = src.ActControllerItemNum;
				dst.TotalDataCount   = src.TotalDataCount;
				// Must stay after TotalDataCount, because this setter clamps to the destination's
				// TotalDataCount; copied earlier, a progress of 50 against a total of 100 would be
				// cut to the destination's old total.
				dst.ProgressDataCount = src.ProgressDataCount;
				// ProgressComCount and IsRequestDeleteTask are not copied; a copy-constructed task
				// keeps 0 and false for them.
				dst.IsWaitReceive	 = src.IsWaitReceive;
			}
		}
	}
}
