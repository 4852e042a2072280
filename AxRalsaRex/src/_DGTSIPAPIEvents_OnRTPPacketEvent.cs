/*
 * Describes one RTP packet notification with seven ints: channel, inPacket, audio format, sequence
 * number, timestamp, bufAddr and bufLen. The constructor only stores them; nothing here reads
 * memory through bufAddr or checks bufLen against anything.
 */
using System.Runtime.InteropServices;
using System.Runtime;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;
using ComConversionLoss = System.Runtime.InteropServices.ComConversionLossAttribute;
using StructLayout = System.Runtime.InteropServices.StructLayoutAttribute;
using LayoutKind = System.Runtime.InteropServices.LayoutKind;
namespace AxRalsaRex
{
	public class _DGTSIPAPIEvents_OnRTPPacketEvent
	{
		public int chanID;
		public int inPacket;
		public int audioFmt;
		public int sequenceNum;
		public int timeStamp;
		public int bufAddr;
		public int bufLen;
		public _DGTSIPAPIEvents_OnRTPPacketEvent(int chanID, int inPacket, int audioFmt, int sequenceNum, int timeStamp, int bufAddr, int bufLen)
		{
			this.chanID = chanID;
			this.inPacket = inPacket;
			this.audioFmt = audioFmt;
			this.sequenceNum = sequenceNum;
			this.timeStamp = timeStamp;
			this.bufAddr = bufAddr;
			this.bufLen = bufLen;
		}
	}
}
