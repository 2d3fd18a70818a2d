using System;

namespace P13TcpIp2
{
	/// <summary>
	/// 2番目の TCP/IP 通信(CVC1 が参照を持つだけで、通信には使われない)
	/// </summary>
	public class CTcpIp2
	{
		public CTcpIp2()
		{
		}
	}
}
