/*
 * Keeps one TCP connection to a server and exchanges length-prefixed JSON messages over it.
 * ConnectServer resets state and starts an asynchronous connect. OnConnect then begins a read loop
 * in which OnRead hands each chunk to OnReceive, which buffers bytes in memStream until whole
 * frames arrive. Each frame goes to OnReceivedMessage for optional gunzip and JSON parsing.
 * Outgoing calls go through SendClientCall, which builds a JSON object from name/value pairs and
 * frames it in WriteMessage. Replies, connection status and disconnects are reported by firing
 * named events through Event, and only one instance may exist at a time, reachable through the
 * static app field.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using LitJson;

namespace Mina
{
	public class MinaClient
	{	
		/// <summary>
		/// Set by the constructor and cleared by destroy; constructing a second client while it is
		/// non-null throws.
		/// </summary>
		public static MinaClient app = null;
				
		public static List<LitJson.JsonData> netDatas;//解析好的协议包
		
		private TcpClient client = null;
		private NetworkStream outStream = null;
		private MemoryStream memStream;
		private BinaryReader reader;
		
		/// <summary>
		/// One receive buffer is reused for every BeginRead, and each read may fill up to MAX_READ
		/// (1 MiB) bytes.
		/// </summary>
		private	byte[] byteBuffer = new byte[MAX_READ];
		private const int MAX_READ = 1048576;	
		
		/// <summary>
		/// Incremented before each send, so the first call carries c = 1.
		/// </summary>
		private int callID = 0;
		
		
		private bool m_bPrepareConnect = false;
		/// <summary>
		/// True from a successful EndConnect until Close; SendClientCall, OnRead and OnDisconnected
		/// all return early while it is false.
		/// </summary>
		private bool m_bConnecting = false;//网络是否连接
		
		
		public MinaClient () {
			
			if(app != null)
			{
				throw new Exception("Only one instance of MinaClient!");
			}
			app = this;
			initialize();
		}
		
		#region framework related
		private void initialize()
		{	
			netDatas = new List<LitJson.JsonData>();
			
			installEvents();

			initMinaClient();
		}
		
		// 接收Event的触发信息
		public virtual void installEvents()
		{
			Event.registerOut("OnDisconnected", this, "OnDisconnected");
		}
		
		public virtual void initMinaClient()
		{
			OnRegister();
		}

		// 当前客户端将要被析构
		public virtual void destroy()
		{
			UnityEngine.Debug.Log("MinaClient::destroy()");
			OnRemove();
			Event.deregisterIn(this);
			// Clearing app allows a new MinaClient to be constructed afterwards.
			app = null;
		}
		#endregion
		
		/* 执行RPC方法[向服务器发送数据]
           MinaClient.app.SendClientCall(RequestEvent.RequestEvent_Login, 
                                        "username", "test",
                                        "msg", 123456);
        注意：参数名称写在参数值前面，中间用逗号隔开
        */
        public void SendClientCall(int requestEvent, params object[] arguments) {

            if (!m_bConnecting)
                return;

            // Arguments alternate name and value, e.g. ("username", "test", "msg", 123456) gives
            // two pairs; an odd count leaves a name without a value, so nothing is sent.
            if (arguments!=null && arguments.Length % 2 > 0)
            {
                Debug.LogError("参数个数不正确，应为2的整数倍");
                return;
            }

            JsonData rootData = new JsonData();
            rootData["e"] = requestEvent;
            rootData["c"] = ++callID;

            if (arguments != null&&arguments.Length>0)
            {
                JsonData parms = new JsonData();

                for (int i = 0; i < arguments.Length; i += 2)
                {
                    // Names sit at even indexes and are cast to string, which throws if a name is
                    // not a string; the value follows at i + 1.
                    object param = arguments[i + 1];
                    // A null value aborts the whole call with nothing sent, even when earlier
                    // pairs were already converted.
                    if (param == null)
                    {
                        Debug.LogError(requestEvent+" param is null : "+ i);
                        return;
                    }
                    if (param is double)
                    {
                        // Lua numbers arrive as double and are sent as int: Convert.ToInt32 rounds
                        // to the nearest integer with ties to even (2.5 becomes 2, 3.5 becomes 4)
                        // and throws OverflowException outside the int range.
                        param = Convert.ToInt32(param);
                        parms[(string)arguments[i]] = (int)param;

                    }
                    else if (param is string)
                    {
                        parms[(string)arguments[i]] = (string)param;

                    }
                    else if (param is int)
                    {
                        parms[(string)arguments[i]] = (int)param;

                    }

                    else if (param is LuaInterface.LuaTable)
                    {
                        // A Lua table is sent as a JSON array of its elements 1..Length. Elements
                        // of other types are skipped without error, and nested tables become JSON
                        // objects through AnalyzeTableToJson.
                        LuaInterface.LuaTable luatable = (LuaInterface.LuaTable)param;

                        JsonData data = new JsonData();
                        data.SetJsonType(JsonType.Array);

                        for (int j = 1; j <= luatable.Length; j++)
                        {
                            object temparam = luatable[j];

                            if (temparam is double)
                            {
                                temparam = Convert.ToInt32(temparam);
                                data.Add((int)temparam);

                            }
                            else if (temparam is string)
                            {
                                data.Add((string)temparam);

                            }
                            else if (temparam is int)
                            {
                                data.Add((int)temparam);

                            }
                            else if (temparam is LuaInterface.LuaTable)
                            {
                                JsonData jsonData = AnalyzeTableToJson((LuaInterface.LuaTable)temparam);
                                data.Add(jsonData);
                            }
                        }

                        parms[(string)arguments[i]] = data;
                    }

                    else
                    {
                        Debug.LogError("不支持的数据对象类型 " + param.GetType());
                        return;
                    }
                }
                rootData["p"] = parms;
            }
            
            // The result looks like {"e":5,"c":1,"p":{"msg":123456}}; p is left out when there are
            // no arguments.
            string strJson = rootData.ToJson();
            WriteMessage(Encoding.UTF8.GetBytes(strJson));
        }

        /// <summary>
        /// Recursively turns a Lua table into a JSON object keyed by each key's ToString form, e.g.
        /// {hp = 3.0, name = "x"} becomes {"hp":3,"name":"x"}. Values follow the same double,
        /// string, int and table rules as SendClientCall, and values of other types are dropped
        /// silently.
        /// </summary>
        public JsonData AnalyzeTableToJson(LuaInterface.LuaTable ltb)
        {
            LuaInterface.LuaTable dict = ltb;
            JsonData jsonData = new JsonData();
            jsonData.SetJsonType(JsonType.Object);

            LuaInterface.LuaDictTable<object, object> luaDictTab = dict.ToDictTable<object, object>();
            Dictionary<object, object> dit = luaDictTab.ToDictionary();
         
            foreach (KeyValuePair<object, object> kvp in dit)
            {          
                object value = kvp.Value;
                if (value is double)
                {
                    value = Convert.ToInt32(value);
                    jsonData[kvp.Key.ToString()] = (int)value;

                }
                else if (value is string)
                {
                    jsonData[kvp.Key.ToString()] = (string)value;

                }
                else if (value is int)
                {
                    jsonData[kvp.Key.ToString()] = (int)value;

                }
                else if (value is LuaInterface.LuaTable)
                {
                    jsonData[kvp.Key.ToString()] = AnalyzeTableToJson((LuaInterface.LuaTable)value);
                }
            }                    
            return jsonData;
        }

		// 注册网络
        public void OnRegister() {
            // Creates the receive buffer and its reader; OnReceive, reset and OnRemove all rely on
            // both existing, so this runs from the constructor.
            this.memStream = new MemoryStream();
            reader = new BinaryReader(memStream);
        }
		
		// 网络移除
		public void OnRemove() {
			this.Close();
			reader.Close ();
			memStream.Close ();
		}
		
		public virtual void reset()
		{
			// Runs at the start of ConnectServer. It drops already-fired events, closes any
			// previous socket and empties memStream, so bytes from an old connection cannot join
			// the next frame.
			Event.clearFiredEvents();
			Close();
			memStream.SetLength(0);
		}
		
		public void  ConnectServer(string host, int port) {
			
			// Returns without doing anything while m_bPrepareConnect is true; OnConnectStatus
			// clears it.
			if (m_bPrepareConnect) {
				Debug.Log("is connecting server , please wait" );
				return;
			}
			
			reset();

			client = null;
			client = new TcpClient();
			// Timeouts are in milliseconds; NoDelay sends small frames at once instead of batching
			// them.
			client.SendTimeout = 1000;
			client.ReceiveTimeout = 1000;
			client.NoDelay = true;
			try {
				// Returns immediately, and OnConnect runs later on a callback thread; only errors
				// thrown while starting the connect reach the catch below.
				client.BeginConnect(host, port, new AsyncCallback(OnConnect), null);
			}
			catch (Exception e) 
			{
				Close();
				OnConnectStatus(false);
				Debug.LogError(e.Message);
			}
			
		}
		
		private void OnConnect(IAsyncResult asr) {
			
			bool bResult = true;
			// A failed connect leaves Connected false, so EndConnect is skipped and false is
			// reported.
			if (client.Connected) {
				
				try
				{
					// 连接成功
					client.EndConnect(asr);
									
					outStream = client.GetStream();
					// Set before the first BeginRead so that OnRead does not discard the first
					// result.
					m_bConnecting = true;
					outStream.BeginRead(byteBuffer, 0, MAX_READ, new AsyncCallback(OnRead), null);
				}
				catch (Exception e)
				{
					m_bConnecting = false;
					bResult = false;
					Debug.LogError(string.Format("连接服务器失败! err: {0}",e.ToString()));
				}
			}
			else
			{
				bResult = false;
			}
			
			OnConnectStatus (bResult );
		}
		
		private void OnConnectStatus(bool bStatus)
		{
			m_bPrepareConnect = false;
			// Listeners receive one bool argument; fireOut is called on the connect callback's
			// thread.
			Event.fireOut("onConnectStatus", new object[] { bStatus });
		}
			
		/// <summary>
        /// Asynchronously receive incomming Packet, called by read thread.
        /// </summary>
        private void OnRead(IAsyncResult asr)
        {	
			if (!m_bConnecting)
				return;
				
			int bytesRead = 0;
			
			try
            {
				if (client == null) 
					return;
				
                lock (outStream)
                {
                    //Read all available bytes...
                    bytesRead = outStream.EndRead(asr);
                }
				
                // EndRead returning 0 means the remote side closed the connection.
                if (bytesRead < 1)
                {
                    //Socket has been closed
					OnDisconnected("bytesRead < 1");
                    return;
                }

                // Parsing happens on this read thread, so an exception thrown while decoding a
                // message lands in the catch below and is treated as a disconnect.
                OnReceive(byteBuffer, bytesRead);
				lock (outStream)
				{
					
					// The buffer can be zeroed here because OnReceive has already copied the bytes
					// it needs into memStream.
					Array.Clear(byteBuffer, 0, byteBuffer.Length);   //清空数组
					//Then start reading from the network again...
                	outStream.BeginRead(byteBuffer, 0, MAX_READ, new AsyncCallback(OnRead), null);
				}
				
            }
            catch (Exception ex)
            {
                OnDisconnected(ex.Message);
            }
        }
		
		/// <summary>
        /// Sends a byteArray and it's header to the server
        /// </summary>
        private void WriteMessage(byte[] message) {
			
            MemoryStream ms = null;
            using (ms = new MemoryStream()) {
                ms.Position = 0;
                BinaryWriter writer = new BinaryWriter(ms);
                // Frame header: a 4-byte little-endian body length followed by two flag bytes
                // (encrypted, compressed), matching what OnReceive reads; e.g. a 300-byte body
                // gives 2C 01 00 00 00 00.
                int msglen = message.Length;

                //low byte to high bytes.
                writer.Write((byte)(msglen & 0XFF));
                // The masks 65280 and 16711680 are 0xFF00 and 0xFF0000, selecting the second and
                // third bytes.
                writer.Write((byte)((msglen & 65280) >> 8));
                writer.Write((byte)((msglen & 16711680) >> 16));
                writer.Write((byte)((msglen >> 24) & 0XFF));

                // Both flags are written as zero, so outgoing bodies are plain UTF-8 without
                // compression.
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write(message);
                writer.Flush();
                if (client != null && client.Connected)
                {
                    byte[] payload = ms.ToArray();
                    // ToArray copies the bytes, so the payload stays valid after the using block
                    // disposes ms while the asynchronous write is still running.
                    outStream.BeginWrite(payload, 0, payload.Length, new AsyncCallback(OnWrite), null);

                }
                else
                {
                    Debug.LogError("client.connected----->>false");
                }

            }
        }
		

        private void PrintBytes()
        {
            String returnStr = string.Empty;
            for (int i = 0; i < byteBuffer.Length; i++)
            {
                // Appends every one of the MAX_READ bytes as two uppercase hex digits, however
                // many bytes the last read returned.
                returnStr += byteBuffer[i].ToString("X2");
            }
            Debug.LogError(returnStr);
        }


        /// <summary>
        /// Raises the write event.
        /// </summary>
        /// <param name="r">The async result.</param>
        void OnWrite(IAsyncResult r) {
            try {
                outStream.EndWrite(r);
            } catch (Exception ex) {
				
				// Write errors are only logged; no disconnect is raised here.
				Debug.LogError("OnWrite--->>>" + ex.Message);
            }
        }

        /// <summary>
        /// Raises the receive event.
        /// </summary>
        /// <param name="bytes">Bytes.</param>
        void OnReceive(byte[] bytes, int length)
        {
            // New bytes are appended after any partial frame kept from the previous call, and
            // parsing then restarts from the front.
            memStream.Seek(0, System.IO.SeekOrigin.End);
            memStream.Write(bytes, 0, length);
            //Reset to beginning
            memStream.Seek(0, System.IO.SeekOrigin.Begin);
            // More than the six header bytes must be buffered before a header is read. E.g. 05 00
            // 00 00 00 00 followed by the five bytes of "hello" gives messageLen 5, both flags
            // false, and one message dispatched.
            while (RemainingBytes() > 6)
            {
                byte b1 = reader.ReadByte();
                byte b2 = reader.ReadByte();
                byte b3 = reader.ReadByte();
                byte b4 = reader.ReadByte();

                int messageLen = 0;
                messageLen += (b1 & 0XFF);
                messageLen += ((b2 & 0XFF) << 8);
                messageLen += ((b3 & 0XFF) << 16);
                messageLen += ((b4 & 0XFF) << 24);
                bool bEncrypt = reader.ReadByte() == 0 ? false : true;
                bool bCompess = reader.ReadByte() == 0 ? false : true;

                // A frame whose body has not fully arrived is left for later: the position moves
                // back over its header so the next call re-reads it.
                if (RemainingBytes() >= messageLen)
                {
                    MemoryStream ms = new MemoryStream();
                    ms.Write(reader.ReadBytes(messageLen), 0, messageLen);
                    ms.Seek(0, SeekOrigin.Begin);

                    OnReceivedMessage(ms, bEncrypt, bCompess);
                }
                else
                {
                    //Back up the position six bytes
                    memStream.Position = memStream.Position - 6;
                    break;
                }
            }
            //Create a new stream with any leftover bytes
            byte[] leftover = reader.ReadBytes((int)RemainingBytes());
            // Keeps only the unconsumed bytes, e.g. a header plus 2 of 5 body bytes leaves 8
            // bytes, which the next OnReceive appends to.
            memStream.SetLength(0);
            //Write the leftover bytes
            memStream.Write(leftover, 0, leftover.Length);
        }
		
		/// <summary>
        /// Returns how many bytes are left in the stream.
        /// </summary>
        private long RemainingBytes() {
            return memStream.Length - memStream.Position;
        }
		
		
		/// <summary>
        /// 解析服务器发来的RPC数据包
        /// </summary>
        /// <param name="ms"></param>
        private void OnReceivedMessage(MemoryStream ms,bool bEncrypt,bool bCompess)
        {
			//MemoryStream为可扩展内存流
            //用来保存byte[] 防止溢出
            BinaryReader r = new BinaryReader(ms);
			
			byte[] data = r.ReadBytes((int)(ms.Length-ms.Position));

            if(bCompess)
            {
                //解压缩 获得解压缩后的数据
                GZipInputStream gzi = new GZipInputStream(new MemoryStream(data));
                MemoryStream re = new MemoryStream();
                int count = 0;
                // The chunk buffer is five times the compressed length, but the loop reads until
                // Read returns 0, so a larger output still arrives whole.
                byte[] data1 = new byte[data.Length * 5];
                while ((count = gzi.Read(data1, 0, data1.Length)) != 0)
                {
                    re.Write(data1, 0, count);
                }
                data = re.ToArray();
            }


            int Num = 0;
            // Counts trailing zero bytes so they are excluded from the text; e.g. a body ending in
            // 7D 00 00 is decoded without its last two bytes.
            for (int i = data.Length - 1; i >= 0; i--)
            {
                if (data[i] == 0)
                {
                    Num += 1;
                    continue;
                }else
                {
                    break;
                }
            }
            string xbb = Encoding.UTF8.GetString(data, 0, data.Length - Num);
            JsonData jsonData = JsonMapper.ToObject(xbb);
            // The keys e and r are cast to int, so a reply that lacks either or holds a
            // non-integer there throws; p is optional and passed as null when absent.
            int eventID = (int)jsonData["e"];

            int nResult = (int)jsonData["r"];
            object p;

            if (jsonData.Keys.Contains("p"))
                p = jsonData["p"];
            else
                p = null;

            // Listeners get the event id, the result code and the payload, in that order.
            Event.fireOut("onEventBackFromServer", new object[] { eventID, nResult, p });

        }
		
		
		// 网络被断开
        public void OnDisconnected(string msg)
        {
			// Acts once per connection: Close below clears m_bConnecting, so later calls return
			// early.
			if (!m_bConnecting)
				return;
				
			Close();
			Debug.Log( "Connection was closed by the server:>" + msg);
			// Disconnects are reported on the same event as server replies, with event id -1,
			// result 1 and an empty object as payload.
			Event.fireOut("onEventBackFromServer", new object[] { -1, 1, new object()});
        }
		
        public bool IsConnecting()
		{
			return m_bConnecting;
		}
		
		/// <summary>
        /// Closes the Socket connection and cleans up any resources used by
        /// MinaClient.
        /// </summary>
        public void Close()
        {
			// Cleared first so that a read callback still pending returns without restarting the
			// read loop.
			m_bConnecting = false;
			
			if (client != null) 
			{
				if(client.Connected) 
				{ 
					// client is dropped even when not connected; memStream and reader stay open
					// for reuse by the next connect.
					client.Close();
				}
				client = null;
			}
			
        }

        #region CreateHTTPRequest

        //创建Http Client
        public static LuaFramework.HTTPRequest CreateHTTPRequest(string url, string method, LuaInterface.LuaFunction callback)
        {
            // Passes 5000 and a response handler to HTTPRequest. The handler does not call Lua
            // itself; it queues a closure with QueueOnMainThread, and a null callback makes that
            // closure do nothing.
            LuaFramework.HTTPRequest request = new LuaFramework.HTTPRequest(url, method, 5000, (response) =>
            {
                InstanceManager.Loom.QueueOnMainThread(() =>
                {
                    if (null != callback)
                    {
                        callback.Call(response);
                    }
                });
            });
            return request;
        }

        #endregion

    }
}
