using System.Net.Sockets;
using System.Text;

namespace SCAN.lib
{

	/// <summary>
	/// The socket, buffer and text of one asynchronous receive.
	/// </summary>
	internal class StateObject
    {
		public const int BufferSize = 256;

        public Socket workSocket = null;

		public byte[] buffer = new byte[BufferSize];
		/// <summary>
		/// Gathers text across receives, since one message can exceed the 256-byte buffer.
		/// </summary>
		public StringBuilder sb = new StringBuilder();


	}
}
