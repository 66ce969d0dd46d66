/*
 * Carries a socket result and received bytes to SocketClient handlers; Error is set on every
 * raised event, with code 0 for success, and Data only for receives.
 */
using System;
using System.Net.Sockets;

namespace SymeVo.Net
{
	/// <summary>
	/// Socket事件参数
	/// </summary>
	internal class SocketEventArgs : EventArgs
	{

		#region Fields
		/// <summary>
		/// 异常
		/// </summary>
		private SocketException m_error;

		/// <summary>
		/// 字节数据
		/// </summary>
		private byte[] m_data;
		
		#endregion

		public SocketEventArgs()
		{ }

		public SocketException Error
		{
			get { return m_error; }
			set { m_error = value; }
		}

		public byte[] Data
		{
			get { return m_data; }
			set { m_data = value; }
		}
	}
}
