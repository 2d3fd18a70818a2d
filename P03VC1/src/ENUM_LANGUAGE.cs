using System;

namespace P03VC1
{
	/// <summary>
	/// 表示言語(ロケールID)
	/// </summary>
	public enum ENUM_LANGUAGE
	{
		JAPANEASE	= 1041,
		ENGLISH		= 1033
	}
}
