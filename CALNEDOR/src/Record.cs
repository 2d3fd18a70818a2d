/*
 * Fixed-size records are kept in a ring buffer that overwrites its oldest entry once it is full.
 * Append copies the caller's record into a preallocated slot, so callers can reuse their own
 * object. Read and ReadAndFlush hand back slots by raw index, and ReadAndFlush also moves the
 * start forward and lowers the count.
 */
using System;


namespace CALNEDOR
{
//	レコード
    public class CRecord
    {
		/// <summary>
		/// Each property takes this lock on its own, so one lock does not cover a sequence of reads
		/// and writes.
		/// </summary>
		private object			m_Lock;

		private DateTime		m_Time;
		private string[]		m_Data;

		private	int				m_Status;

        public CRecord( int size )
        {
			m_Lock = new object();

			m_Time		= DateTime.Now;
			m_Data		= new string[size];
			for( int i = 0; i < size; i++ )
			{
				m_Data[i]	= "";
			}

			m_Status	= 0;
        }

        public DateTime Time
        {
            get{ lock( m_Lock ){ return( m_Time ); } }
            set{ lock( m_Lock ){ m_Time	= value; } }
        }

        public string[] Data
        {
            // Returns the array itself, not a copy, so writes to its elements by callers and
            // DeepCopy change the record directly.
            get{ lock( m_Lock ){ return( m_Data ); } }
            set{ lock( m_Lock ){ m_Data	= value; } }
        }

        public int Status
        {
            get{ lock( m_Lock ){ return( m_Status ); } }
            set{ lock( m_Lock ){ m_Status	= value; } }
        }

		//	内容のコピー
		public static void DeepCopy( CRecord dst, CRecord src )
		{
			dst.Time	= src.Time;

			// Copies up to the shorter length and keeps dst's own array; with dst length 3 and src
			// length 2, dst[2] keeps its old value.
			for( int i = 0; i < dst.Data.Length && i < src.Data.Length; i++ )
			{
				dst.Data[i]	= src.Data[i];
			}

			dst.Status	= src.Status;
		}
    }

//	リングバッファ
    public class CRecordBuffer
    {
		private object			m_Lock;

		/// <summary>
		/// Slots are allocated once and then overwritten in place.
		/// </summary>
		private CRecord[]		m_Record;

		private int				m_WriteIndex;
		private int				m_StartIndex;
		private int				m_RecordCount;

		/// <summary>
		/// Serializes whole buffer operations; the properties still take m_Lock inside it.
		/// </summary>
		private object			m_RecordLock;

		public CRecordBuffer( int size, int recordCount )
		{
			// Rounds down to an even count, so 7 becomes 6 and 1 becomes 0, which leaves no slots.
			recordCount = recordCount / 2 * 2;	//	偶数化

			m_Lock = new object();

			m_Record	= new CRecord[recordCount];
			for( int i = 0; i < recordCount; i++ )
			{
				m_Record[i]	= new CRecord( size );
			}

			m_WriteIndex	= 0;
			m_StartIndex	= 0;
			m_RecordCount	= 0;

			m_RecordLock	= new object();
		}

        public int WriteIndex
        {
            get{ lock( m_Lock ){ return( m_WriteIndex ); } }
            set{ lock( m_Lock ){ m_WriteIndex	= value; } }
        }
        public int StartIndex
        {
            get{ lock( m_Lock ){ return( m_StartIndex ); } }
            set{ lock( m_Lock ){ m_StartIndex	= value; } }
        }
        public int RecordCount
        {
            get{ lock( m_Lock ){ return( m_RecordCount ); } }
            private set{ lock( m_Lock ){ m_RecordCount	= value; } }
        }

		//	全消去
		public void	Flush()
		{
			lock( m_RecordLock )
			{
				// Only the indices are reset; the slots keep their old data.
				m_WriteIndex	= 0;
				m_StartIndex	= 0;
				m_RecordCount	= 0;
			}
		}

		//	append 1レコード
		public void	Append( CRecord record )
		{
			lock( m_RecordLock )
			{
				//	内容のコピー
				CRecord.DeepCopy( m_Record[this.WriteIndex], record );
				
				// With 4 slots, after 4 appends WriteIndex wraps to 0 and the count is 4; a fifth
				// append writes slot 0 and moves StartIndex to 1.
				this.WriteIndex	= IndexMask( this.WriteIndex + 1 );

				if( this.RecordCount < m_Record.Length )
				{
					this.RecordCount++;
				}
				else
				{
					this.StartIndex	= IndexMask( this.StartIndex + 1 );
				}
			}
		}

		//	read			…　StartIndex が動かない。
		public CRecord	Read( int num )
		{
			// num is a raw slot index masked into range, not an offset from StartIndex; with 6
			// slots, num 8 reads slot 2.
			if( 0 < m_RecordCount && 0 < num )
			{
				lock( m_RecordLock )
				{
					// Returns the buffer's own slot object, which a later Append overwrites in
					// place.
					return( m_Record[IndexMask(num)] );
				}
			}
			else
			{
				return( null );
			}
		}

		//	read and flush	…　StartIndex が進む。
		//						括弧内引数値は StartIndex ではない。
		public CRecord	ReadAndFlush( int num )
		{
			if( 0 < m_RecordCount && 0 < num )
			{
				lock( m_RecordLock )
				{
					CRecord record	= m_Record[IndexMask(num)];

					// Moves the start by one and lowers the count without changing WriteIndex.
					this.StartIndex	= IndexMask( this.StartIndex + 1 );

					if( 0 < this.RecordCount )
					{
						this.RecordCount--;
					}

					return( record );
				}
			}
			else
			{
				return( null );
			}
		}

		//	マスク (リングカウンタ)
		private int	IndexMask( int index )
		{
			// Negative indices clamp to 0, and indices at or past the length wrap by modulo.
			if( index < 0 )
			{
				index	= 0;
			}
			else if( m_Record.Length <= index )
			{
				index	%= m_Record.Length;
			}

			return( index );
		}
    }
}
