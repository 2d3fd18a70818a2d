using System;

namespace P13TcpIp2
{
	/// <summary>
	/// 2番目の TCP/IP 通信の設定(CVC1 が生成するだけで、値は持たない)
	/// </summary>
	public class CTcpIp2Set
	{
		public CTcpIp2Set()
		{
		}
	}
}
