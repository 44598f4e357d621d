using System.Net.Sockets;
using System.Text;

namespace SCAN.lib
{

	/// <summary>
	/// Multiplecsvreadwrite class - item 'StateObject'.
	/// </summary>
	internal class StateObject
    {
		/// <summary>
		/// Constant 'BufferSize'.
		/// </summary>
		public const int BufferSize = 256;

        /// <summary>
        /// Field 'workSocket'.
        /// </summary>
        public Socket workSocket = null;

		/// <summary>
		/// Field 'buffer'.
		/// </summary>
		public byte[] buffer = new byte[BufferSize];
		/// <summary>
		/// Gathers text across receives, since one message can exceed the 256-byte buffer.
		/// </summary>
		public StringBuilder sb = new StringBuilder();


	}
}
