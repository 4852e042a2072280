/*
 * Wraps the native server and client command functions of GTAPI.DLL and adds a reversible XOR
 * encoder for bytes, files and strings. A static callback turns each native event into a
 * GTAPI_Event and queues it, under a lock, on the most recently constructed instance. The owner
 * must call ProcessEvents to drain that queue, which runs the virtual On_ handlers that subclasses
 * override. Start or ConnectTo must return a nonzero handle before Send does anything. Stop or
 * Disconnect, which the finalizer also runs, releases that handle.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GTAPIASM
{
	/// <summary>
	/// Values count up from IDLE = 0 in declaration order, so CONNECTED is 3 and RESERVED is 7;
	/// inserting a member shifts every later value.
	/// </summary>
	public enum GTAPI_CHANNEL_STATE
	{
		IDLE=0,
		DIALING,
		OFFERED,
		CONNECTED,
		BE_HOLDED, //held by other party
		HOLDING,
		DISCONNECTING,

		RESERVED
	};

	public class GTTCPCMDServer
	{
		/// <summary>
		/// IntPtr.Zero means the server is not started or is already stopped; Stop and Send both
		/// test for it.
		/// </summary>
		public IntPtr m_hCmdSrv;
		/// <summary>
		/// Each constructor call sets this, so the static callback always queues on the most
		/// recently constructed server.
		/// </summary>
		public static GTTCPCMDServer g_CmdSrv;

		delegate void GTAPI_CMD_CB_On_Process(int EvtID,IntPtr hSocket,string sCmd,int nSize,IntPtr pData);

		[DllImport("GTAPI.DLL")]
		static extern IntPtr GTAPI_CMD_Server_Start(GTAPI_CMD_CB_On_Process cb_proc, IntPtr pData,UInt16 nPort,string sIP,Int32 maxClients);
		[DllImport("GTAPI.DLL")]
		static extern void GTAPI_CMD_Server_Stop(IntPtr hCmdSrv);
		[DllImport("GTAPI.DLL")]
		static extern Int32 GTAPI_CMD_Server_Send(IntPtr hCmdSrv,IntPtr hSocket, string sCmd, Int32 nSize);

		/// <summary>
		/// The native callback fills this queue and ProcessEvents drains it; every access locks
		/// this queue object itself.
		/// </summary>
		public Queue<GTAPI_Event> m_eventQueue;

		/// <summary>
		/// Only copies the arguments into a GTAPI_Event and queues it, so the On_ handlers run
		/// later on whichever thread calls ProcessEvents. nSize is kept as a string in Param2 and
		/// parsed back with Convert.ToInt32 during dispatch.
		/// </summary>
		static void cb_On_Process(int EvtID,IntPtr hSocket,string sCmd,int nSize,IntPtr pData)
		{
			GTAPI_Event gae = new GTAPI_Event();
			gae.EventID = EvtID;
			gae.Ptr0 = hSocket;
			gae.Param1 = sCmd;
			gae.Param2 = nSize.ToString();
			gae.Ptr1 = pData;

			lock(GTTCPCMDServer.g_CmdSrv.m_eventQueue)
			{
				GTTCPCMDServer.g_CmdSrv.m_eventQueue.Enqueue(gae);
			}
		}

		/// <summary>
		/// Keeps the delegate that is handed to native code reachable for the object's lifetime;
		/// without this reference the garbage collector could reclaim it while GTAPI.DLL still
		/// calls it.
		/// </summary>
		GTAPI_CMD_CB_On_Process m_cbOn_Process;
		
		public GTTCPCMDServer()
		{
			g_CmdSrv = this;
			m_eventQueue = new Queue<GTAPI_Event>();
			m_cbOn_Process = new GTAPI_CMD_CB_On_Process(cb_On_Process);
			m_hCmdSrv = IntPtr.Zero;
		}
		/// <summary>
		/// Releases the native server when the object is collected, and clears g_CmdSrv only if no
		/// newer instance has replaced it.
		/// </summary>
		~GTTCPCMDServer()
		{
			Stop();
			if(g_CmdSrv == this) g_CmdSrv = null;
		}

		//call this func to start service
		//nPort is service TCP Port
		//ipAddr is to specify which local IP address is used to provide service.
		//        Specify as string "0.0.0.0" to bind service to all IP address
		//maxClients is max allowed clients
		//return Server handle
		public IntPtr Start(UInt16 nPort,string ipAddr,Int32 maxClients)
		{
			// The handle is also stored in m_hCmdSrv, which Send and Stop rely on; a zero result
			// leaves Send returning 0.
			m_hCmdSrv = GTAPI_CMD_Server_Start(m_cbOn_Process,IntPtr.Zero,nPort,ipAddr,maxClients);
			return m_hCmdSrv;
		}
		public void Stop()
		{
			if(m_hCmdSrv != IntPtr.Zero)
			{
				GTAPI_CMD_Server_Stop(m_hCmdSrv);
				// Zeroing the handle makes later Stop calls, including the finalizer's, do
				// nothing.
				m_hCmdSrv = IntPtr.Zero;
			}
		}
		//call this method to send command to clients
		public int Send(IntPtr hSocket,string sCmd,int nSize)
		{
			// Returns 0 without a native call when the server is not started or no socket is
			// given; otherwise returns the native send result.
			if(m_hCmdSrv==IntPtr.Zero || hSocket== IntPtr.Zero) return 0;

			return GTAPI_CMD_Server_Send(m_hCmdSrv,hSocket,sCmd,nSize);
		}

		public void ProcessEvents()
		{
			GTAPI_Event gae=null;
			Queue<GTAPI_Event> evtQ = new Queue<GTAPI_Event>();

			//make local copy of event queue.
			//so the following code snippet will execute as fast as possible
			lock(this.m_eventQueue)
			{
				while(m_eventQueue.Count>0)
				{
					gae = m_eventQueue.Dequeue();
					evtQ.Enqueue(gae);
				}
			}

			try
			{
			// Events are handled in arrival order, and an unknown EventID is dropped.
			while(evtQ.Count>0)
			{
				gae = evtQ.Dequeue();
				if(gae==null) continue;

				switch(gae.EventID)
				{
					case 0:	//GTAPIevent_ClientAccepted=0,	//LinP1=hSocket, LinP2=nEventCBData
						On_ClientAccepted(gae.Ptr0,gae.Ptr1);
						break;
					case 1:	//GTAPIevent_ClientClosed,		//LinP1=hSocket, LinP2=nEventCBData
						On_ClientClosed(gae.Ptr0,gae.Ptr1);
						break;
					case 2:	//GTAPIevent_RecvCmd,			//LinP1=hSocket, LinP2=nEventCBData
						On_RecvCmd(gae.Ptr0,gae.Param1,Convert.ToInt32(gae.Param2),gae.Ptr1);
						break;
					case 3:	//GTAPIevent_SendCmd,			//LinP1=hSocket, LinP2=nEventCBData
						On_SendCmd(gae.Ptr0,gae.Param1,Convert.ToInt32(gae.Param2),gae.Ptr1);
						break;
					case 4:	//GTAPIevent_Exception,			//LinP1=hSocket, LinP2=nEventCBData
						On_Exception(gae.Ptr0,gae.Ptr1);
						break;

					default:
						break;
				}
			}
			}
			catch
			{
				//a handler threw: the events not yet handled go back in front of the event queue
				lock(this.m_eventQueue)
				{
					// Events the callback queued during dispatch go behind the unhandled local
					// ones, so order is kept; the event whose handler threw was already dequeued
					// and is not retried.
					while(m_eventQueue.Count>0)
						evtQ.Enqueue(m_eventQueue.Dequeue());
					while(evtQ.Count>0)
						m_eventQueue.Enqueue(evtQ.Dequeue());
				}
				// The caller sees the handler's exception, and the next ProcessEvents call resumes
				// with the remaining events.
				throw;
			}
		}//end of ProcessEvents

		/// <summary>
		/// Handlers are empty here; subclasses override the ones they need, and they run inside
		/// ProcessEvents on the caller's thread.
		/// </summary>
		public virtual void On_ClientAccepted(IntPtr hSocket,IntPtr UserData)
		{
		}
		public virtual void On_ClientClosed(IntPtr hSocket,IntPtr UserData)
		{
		}
		public virtual void On_RecvCmd(IntPtr hSocket,string CmdStr,int nSize,IntPtr UserData)
		{
		}
		public virtual void On_SendCmd(IntPtr hSocket,string CmdStr,int nSize,IntPtr UserData)
		{
		}
		public virtual void On_Exception(IntPtr hSocket,IntPtr UserData)
		{
		}
	}//End of GTTCPCMDServer

	/// <summary>
	/// Applying the XOR transform twice restores the data, which is why Decode and FileDecode just
	/// call their encode counterparts.
	/// </summary>
	public class GTEncode
	{
		public static void Encode(byte[] MyData)
		{
			string[] m_pass = new string[4];

			m_pass[0] = "ENCODE_KEY_0_PLACEHOLDER";
			m_pass[1] = "ENCODE_KEY_1_PLACEHOLDER";
			m_pass[2] = "ENCODE_KEY_2_PLACEHOLDER";
			m_pass[3] = "ENCODE_KEY_3_PLACEHOLDER";

			// The key string is picked by length mod 4, e.g. a 10-byte array uses m_pass[2]; the
			// transform keeps the length, so decoding picks the same key. Byte i is XORed with the
			// first BitConverter byte of key char i % m (its low byte on little-endian machines).
			// An empty array is left unchanged.
			long n = MyData.Length %4;
			int m = m_pass[n].Length;
			for(int i=0;i<MyData.Length;i++)
			{
				byte b = MyData[i];
				byte []barr = BitConverter.GetBytes(m_pass[n][i%m]);
				byte code = (byte)(b ^ barr[0]);
				MyData[i] = code;
			}
		}
		public static void Decode(byte[] MyData)
		{
			Encode(MyData);
		}
		/// <summary>
		/// Reads the whole source into memory, transforms it and writes it to dstfn, replacing any
		/// existing file. Open or read failures show a message box and nothing is written;
		/// exceptions while writing are not caught.
		/// </summary>
		public static void FileEncode(string srcfn,string dstfn)
		{
			byte[] MyData=null;
			FileStream fs;
			try
			{
				fs = new FileStream(srcfn, FileMode.Open, FileAccess.Read);
				if(fs!=null)
				{
					MyData = new byte[fs.Length];
					if(MyData!=null)
					{
						fs.Read(MyData, 0, (Int32)fs.Length);
						fs.Close();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("File too big, no enough memory to hold!");
						return;
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Cannot open file!");
					return;
				}
			}
			catch (Exception exp)
			{
				
				System.Windows.Forms.MessageBox.Show(exp.ToString());
				return; 	
			}
			Encode(MyData);

			FileStream outfs = new FileStream(dstfn, FileMode.Create, FileAccess.Write);
			BinaryWriter w = new BinaryWriter(outfs);
			w.Write(MyData);
			w.Close();
			outfs.Close();
		}
		public static void FileDecode(string srcfn,string dstfn)
		{
			FileEncode(srcfn,dstfn);
		}
		public static string StrDec(string s)
		{
			string outs = "";
			string[] m_pass = new string[4];
			m_pass[0] = "ENCODE_KEY_0_PLACEHOLDER";
			m_pass[1] = "ENCODE_KEY_1_PLACEHOLDER";
			m_pass[2] = "ENCODE_KEY_2_PLACEHOLDER";
			m_pass[3] = "ENCODE_KEY_3_PLACEHOLDER";
			// Each original byte became two hex digits, so s.Length / 2 is the original length and
			// selects the same key: "abc" encodes to 6 digits, and 6 / 2 % 4 = 3 picks m_pass[3]
			// on both sides.
			long index = (s.Length / 2) % 4;
			int n = m_pass[index].Length;

			for(int i=0;i<s.Length;i+=2)
			{
				// Expects an even-length string of hex digit pairs. Each pair is parsed base 16,
				// and the XOR result becomes a char in the 0–255 range.
				byte b = (byte)Convert.ToUInt32(s.Substring(i,2),16);
				byte []barr = BitConverter.GetBytes(m_pass[index][i/2%n]);
				byte code = (byte)(b ^ barr[0]);
				outs += Convert.ToChar(code);
			}
			return outs;
		}
		/// <summary>
		/// Output is two lowercase hex digits per input char, e.g. 3 chars give 6 digits.
		/// Convert.ToByte throws OverflowException for a char above 255, so only chars up to 255
		/// can be encoded.
		/// </summary>
		public static string StrEnc(string s)
		{
			string outs="";
			string[] m_pass = new string[4];
			m_pass[0] = "ENCODE_KEY_0_PLACEHOLDER";
			m_pass[1] = "ENCODE_KEY_1_PLACEHOLDER";
			m_pass[2] = "ENCODE_KEY_2_PLACEHOLDER";
			m_pass[3] = "ENCODE_KEY_3_PLACEHOLDER";

			long j = s.Length % 4;
			int n = m_pass[j].Length;

			for(int i=0;i<s.Length;i++)
			{
				byte b = Convert.ToByte(s[i]);
				byte []barr = BitConverter.GetBytes(m_pass[j][i%n]);
				byte code = (byte)(b ^ barr[0]);
				outs = outs + code.ToString("x2");
			}

			return outs;
		}//end of StrEnc

		public GTEncode()
		{
		}
	}

	/// <summary>
	/// Same callback-to-queue-to-ProcessEvents flow and event numbering as GTTCPCMDServer, for the
	/// connecting side, with ConnectTo and Disconnect in place of Start and Stop.
	/// </summary>
	public class GTTCPCMDClient
	{
		public IntPtr m_hCmdClient;
		/// <summary>
		/// Each constructor call sets this, and the static callback queues events on it.
		/// </summary>
		public static GTTCPCMDClient g_CmdClient;
		delegate void GTAPI_CMD_CB_On_Process(int EvtID,IntPtr hSocket,string sCmd,int nSize,IntPtr pData);
		[DllImport("GTAPI.DLL")]
		static extern IntPtr GTAPI_CMD_Client_Start(GTAPI_CMD_CB_On_Process cb_proc,IntPtr pData, string sIP,UInt16 nPort);
		[DllImport("GTAPI.DLL")]
		static extern void GTAPI_CMD_Client_Stop(IntPtr hCmdClient);
		[DllImport("GTAPI.DLL")]
		static extern Int32 GTAPI_CMD_Client_Send(IntPtr hCmdClient,IntPtr hSocket, string sCmd, Int32 nSize);

		public Queue<GTAPI_Event> m_eventQueue;
		static void cb_On_Process(int EvtID,IntPtr hSocket,string sCmd,int nSize,IntPtr pData)
		{
			GTAPI_Event gae = new GTAPI_Event();
			gae.EventID = EvtID;
			gae.Ptr0 = hSocket;
			gae.Param1 = sCmd;
			gae.Param2 = nSize.ToString();
			gae.Ptr1 = pData;

			lock(GTTCPCMDClient.g_CmdClient.m_eventQueue)
			{
				GTTCPCMDClient.g_CmdClient.m_eventQueue.Enqueue(gae);
			}
		}

		/// <summary>
		/// Keeps the delegate held by native code reachable.
		/// </summary>
		GTAPI_CMD_CB_On_Process m_cbOn_Process;

		public GTTCPCMDClient()
		{
			g_CmdClient = this;
			m_eventQueue = new Queue<GTAPI_Event>();
			m_cbOn_Process = new GTAPI_CMD_CB_On_Process(cb_On_Process);
			m_hCmdClient = IntPtr.Zero;
		}

		//call this func to connect to cmd server
		//ipAddr specify server IP
		//nPort is server Port
		//return Client handle
		public IntPtr ConnectTo(string ipAddr,UInt16 nPort)
		{
			// Stores the handle that Send needs; a zero result leaves Send returning 0.
			m_hCmdClient = GTAPI_CMD_Client_Start(m_cbOn_Process,IntPtr.Zero, ipAddr,nPort);

			return m_hCmdClient;
		}

		public void Disconnect()
		{
			if(m_hCmdClient != IntPtr.Zero)
			{
				GTAPI_CMD_Client_Stop(m_hCmdClient);
				// Zeroing the handle makes repeated Disconnect calls, including the finalizer's,
				// do nothing.
				m_hCmdClient = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Disconnects when the object is collected; g_CmdClient is not cleared here.
		/// </summary>
		~GTTCPCMDClient()
		{
			Disconnect();
		}
		//call this method to send command to server
		public int Send(IntPtr hSocket,string sCmd,int nSize)
		{
			// Both a connection and a socket are required; if either handle is zero, returns 0
			// without a native call.
			if(m_hCmdClient==IntPtr.Zero||hSocket == IntPtr.Zero) return 0;
			{
				return GTAPI_CMD_Client_Send(m_hCmdClient, hSocket, sCmd, nSize); 
			}
		}
		public void ProcessEvents()
		{
			GTAPI_Event gae=null;
			Queue<GTAPI_Event> evtQ = new Queue<GTAPI_Event>();

			//make local copy of event queue.
			//so the following code snippet will execute as fast as possible
			lock(this.m_eventQueue)
			{
				while(m_eventQueue.Count>0)
				{
					gae = m_eventQueue.Dequeue();
					evtQ.Enqueue(gae);
				}
			}

			// If a handler throws, the remaining events are put back ahead of newly queued ones
			// and the exception is rethrown.
			try
			{
			while(evtQ.Count>0)
			{
				gae = evtQ.Dequeue();
				if(gae==null) continue;

				switch(gae.EventID)
				{
					case 0:	//GTAPIevent_ClientAccepted=0,	//LinP1=hSocket, LinP2=nEventCBData
						On_ClientAccepted(gae.Ptr0,gae.Ptr1);
						break;
					case 1:	//GTAPIevent_ClientClosed,		//LinP1=hSocket, LinP2=nEventCBData
						On_ClientClosed(gae.Ptr0,gae.Ptr1);
						break;
					case 2:	//GTAPIevent_RecvCmd,			//LinP1=hSocket, LinP2=nEventCBData
						On_RecvCmd(gae.Ptr0,gae.Param1,Convert.ToInt32(gae.Param2),gae.Ptr1);
						break;
					case 3:	//GTAPIevent_SendCmd,			//LinP1=hSocket, LinP2=nEventCBData
						On_SendCmd(gae.Ptr0,gae.Param1,Convert.ToInt32(gae.Param2),gae.Ptr1);
						break;
					case 4:	//GTAPIevent_Exception,			//LinP1=hSocket, LinP2=nEventCBData
						On_Exception(gae.Ptr0,gae.Ptr1);
						break;

					default:
						break;
				}
			}
			}
			catch
			{
				//a handler threw: the events not yet handled go back in front of the event queue
				lock(this.m_eventQueue)
				{
					while(m_eventQueue.Count>0)
						evtQ.Enqueue(m_eventQueue.Dequeue());
					while(evtQ.Count>0)
						m_eventQueue.Enqueue(evtQ.Dequeue());
				}
				throw;
			}
		}//end of ProcessEvents

		/// <summary>
		/// Empty defaults to override; ProcessEvents calls them for EventID 0 to 4.
		/// </summary>
		public virtual void On_ClientAccepted(IntPtr hSocket,IntPtr UserData)
		{
		}
		public virtual void On_ClientClosed(IntPtr hSocket,IntPtr UserData)
		{
		}
		public virtual void On_RecvCmd(IntPtr hSocket,string CmdStr,int nSize,IntPtr UserData)
		{
		}
		public virtual void On_SendCmd(IntPtr hSocket,string CmdStr,int nSize,IntPtr UserData)
		{
		}
		public virtual void On_Exception(IntPtr hSocket,IntPtr UserData)
		{
		}
	}//End of GTTCPCMDClient
}
