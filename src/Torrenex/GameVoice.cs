/*
 * Wraps a native voice library reached through Cdecl P/Invoke, exposing recording, file upload and
 * download, playback, speech-to-text, rooms and mic or speaker control as thin methods that return
 * native int results unchanged. Constructing an instance initialises the native side and registers
 * nine static callbacks. Those callbacks run no user code themselves: each passes an event id and
 * its arguments to SDKSyncEvent.PostGameVoice, filling unused slots with null or 0. Operate takes
 * the same eight values, gets the instance from SDKCenter.GetGameVoice and invokes whichever
 * handler is assigned for that event id.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Torrenex
{
    public class GameVoice
    {
        #region DLL method
        /// <summary>
        /// Every import in this class binds to this one library name, so renaming the native binary
        /// means changing only this constant.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        /// <summary>
        /// Must run before CGameVoiceSetCallback; the constructor keeps that order.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoiceInit();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoiceSetOpenId(string openId);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoiceApplyMessageKey(int msTime);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoicePrepare();

        /// <summary>
        /// Returns an int flag; IsDefault treats exactly 1 as true and any other value, including 0
        /// or -1, as false.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceIsDefault();

        /// <summary>
        /// Same 1-means-true convention as CGameVoiceIsDefault; the code passed in is a completion
        /// code as delivered to the callbacks.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceIsCompleteSuccess(int code);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceIsVoiceSuccess(int code);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceSetMaxMessageLength(int nsTime);

        /// <summary>
        /// The int result is handed back to the caller untouched; no wrapper method here checks it.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceStartRecording(string savePath);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceStopRecording();

        /// <summary>
        /// Only an int comes back here; the file path and the file ID that goes with the upload
        /// arrive later, through the upload callback registered in the constructor.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceUploadRecordedFile(string savePath, int timeout);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceDownloadRecordedFile(string fileID, string downloadFilePath, int timeout);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoicePlayRecordedFile(string voiceFilePath);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceStopPlayFile();

        /// <summary>
        /// The language argument is passed through as a bare int; the transcribed text comes back
        /// through the speech-to-text callback, not through this return value.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceSpeechToText(string fileId, int timeout, int language);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceJoinTeamRoom(string roomName, int msTime);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceJoinNationalRoom(string roomName, int msTime);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceJoinFMRoom(string roomName, int msTime);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceQuitRoom(string roomName, int msTime);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoiceSetMode(int mode);

        /// <summary>
        /// Takes an int, so GetMicLevel turns its bool argument into 0 or 1 before calling.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceGetMicLevel(int mode);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceGetSpeakerLevel();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceSetSpeakerVolume(int vol);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceTestMic();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceOpenMic();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceCloseMic();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceOpenSpeaker();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CGameVoiceCloseSpeaker();
        #endregion

        #region delegate method
        /// <summary>
        /// Registers nine function pointers by position, so their order must match the native
        /// signature. The upload and download delegates have identical signatures, so swapping them
        /// would still compile but send each event to the other handler.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CGameVoiceSetCallback(
            CGameVoiceDidJoinRoomDelegate joinRoom,
            CGameVoiceDidStatusUpdateDelegate statusUpdate,
            CGameVoiceDidQuitRoomDelegate quitRoom,
            CGameVoiceDidUpdloadFileDelegate updloadFile,
            CGameVoiceDidDownloadFileDelegate downloadFile,
            CGameVoiceDidPlayRecordedFileDelegate playRecordedFile,
            CGameVoiceDidApplyMessageKeyDelegate applyMessageKey,
            CGameVoiceDidSpeechToTextDelegate speechToText,
            CGameVoiceDidStreamSpeechToTextDelegate streamSpeechToText
            );

        /// <summary>
        /// Each construction initialises the native library again and re-registers all callbacks,
        /// replacing the delegates held in s_nativeCallbacks. Handlers are not stored on the
        /// instance that is built here; Operate reads them from whatever SDKCenter.GetGameVoice
        /// returns.
        /// </summary>
        public GameVoice()
        {
            //初始化
            CGameVoiceInit();

            //注册回调函数
            CGameVoiceDidJoinRoomDelegate joinRoomDelegate = new CGameVoiceDidJoinRoomDelegate(CGameVoiceDidJoinRoom);
            CGameVoiceDidStatusUpdateDelegate statusUpdateDelegate = new CGameVoiceDidStatusUpdateDelegate(CGameVoiceDidStatusUpdate);
            CGameVoiceDidQuitRoomDelegate quitRoomDelegate = new CGameVoiceDidQuitRoomDelegate(CGameVoiceDidQuitRoom);
            CGameVoiceDidUpdloadFileDelegate updloadFileDelegate = new CGameVoiceDidUpdloadFileDelegate(CGameVoiceDidUpdloadFile);
            CGameVoiceDidDownloadFileDelegate downloadFileDelegate = new CGameVoiceDidDownloadFileDelegate(CGameVoiceDidDownloadFile);
            CGameVoiceDidPlayRecordedFileDelegate playRecordFileDelegate = new CGameVoiceDidPlayRecordedFileDelegate(CGameVoiceDidPlayRecordedFile);
            CGameVoiceDidApplyMessageKeyDelegate applyMessageKeyDelegate = new CGameVoiceDidApplyMessageKeyDelegate(CGameVoiceDidApplyMessageKey);
            CGameVoiceDidSpeechToTextDelegate speechToTextDelegate = new CGameVoiceDidSpeechToTextDelegate(CGameVoiceDidSpeechToText);
            CGameVoiceDidStreamSpeechToTextDelegate streamSpeechToTextDelegate = new CGameVoiceDidStreamSpeechToTextDelegate(CGameVoiceDidStreamSpeechToText);

            CGameVoiceSetCallback(
                joinRoomDelegate,
                statusUpdateDelegate,
                quitRoomDelegate,
                updloadFileDelegate,
                downloadFileDelegate,
                playRecordFileDelegate,
                applyMessageKeyDelegate,
                speechToTextDelegate,
                streamSpeechToTextDelegate
                );
            // Native code holds only raw function pointers, which do not keep the delegates
            // reachable. Keeping them in a static field stops the garbage collector from
            // collecting them while native code may still call them.
            s_nativeCallbacks = new Delegate[] { joinRoomDelegate, statusUpdateDelegate, quitRoomDelegate, updloadFileDelegate, downloadFileDelegate,
                playRecordFileDelegate, applyMessageKeyDelegate, speechToTextDelegate, streamSpeechToTextDelegate };
        }

        /// <summary>
        /// Shared by every instance; the latest constructor call overwrites it, which drops the
        /// delegates an earlier call registered.
        /// </summary>
        static Delegate[] s_nativeCallbacks;

        /// <summary>
        /// Static and tagged with MonoPInvokeCallback naming its delegate type, as Unity's AOT
        /// builds require for methods that native code calls back into.
        /// </summary>
        [MonoPInvokeCallback(typeof(CGameVoiceDidJoinRoomDelegate))]
        private static void CGameVoiceDidJoinRoom(int compleCode, string roomName, int memberID)
        {
            // Every post uses the same eight slots: event id, completion code, room name, member
            // ID, file path, file ID, error code, result. Room events fill only the room name and
            // member ID slots.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidJoinRoom,compleCode,roomName,memberID,null,null,0,null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidStatusUpdateDelegate))]
        private static void CGameVoiceDidStatusUpdate(int compleCode, string roomName, int memberID)
        {
            // The native side names this first value status, but it travels in the completion-code
            // slot and reaches DidStatusUpdateCallback as its first argument.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidStatusUpdate, compleCode, roomName, memberID, null, null, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidQuitRoomDelegate))]
        private static void CGameVoiceDidQuitRoom(int compleCode, string roomName)
        {
            // A quit event carries no member ID, so 0 fills that slot.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidQuitRoom, compleCode, roomName, 0, null, null, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidUpdloadFileDelegate))]
        private static void CGameVoiceDidUpdloadFile(int compleCode, string filePath, string fileID)
        {
            // File events leave both room slots empty and fill the file path and file ID slots.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidUpdloadFile, compleCode, null, 0, filePath, fileID, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidDownloadFileDelegate))]
        private static void CGameVoiceDidDownloadFile(int compleCode, string filePath, string fileID)
        {
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidDownloadFile, compleCode, null, 0, filePath, fileID, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidPlayRecordedFileDelegate))]
        private static void CGameVoiceDidPlayRecordedFile(int compleCode, string filePath)
        {
            // Playback reports only a file path, so the file ID slot stays null.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidPlayRecordedFile, compleCode, null, 0, filePath, null, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidApplyMessageKeyDelegate))]
        private static void CGameVoiceDidApplyMessageKey(int compleCode)
        {
            // Only the completion code matters here; every other slot holds null or 0.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidApplyMessageKey, compleCode, null, 0, null, null, 0, null);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidSpeechToTextDelegate))]
        private static void CGameVoiceDidSpeechToText(int compleCode, string fileID, string result)
        {
            // The file ID goes in its usual slot and the transcribed text in the last one.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidSpeechToText, compleCode, null, 0, null, fileID, 0, result);
        }

        [MonoPInvokeCallback(typeof(CGameVoiceDidStreamSpeechToTextDelegate))]
        private static void CGameVoiceDidStreamSpeechToText(int compleCode, int erroCode, string result)
        {
            // The only event that uses the error-code slot; everything else posts 0 there.
            SDKSyncEvent.PostGameVoice(SDKSyncEvent.DidStreamSpeechToText, compleCode, null, 0, null, null, erroCode, result);
        }

        /// <summary>
        /// Chooses the handler by comparing eventType with each SDKSyncEvent id in turn; an id that
        /// matches none does nothing. Each branch passes on only the arguments its delegate takes,
        /// so slots filled with padding never reach a handler.
        /// </summary>
        public static void Operate(int eventType, int compleCode, string roomName, int memberID, string filePath, string fileID, int erroCode, string result)
        {
            // Any exception is caught and logged as a warning, so none escapes this method. That
            // includes one thrown by a user handler, or one raised when GetGameVoice returns null
            // and a property read on it fails.
            try
            {
                GameVoice gameVoice = SDKCenter.GetGameVoice();
                if (eventType == SDKSyncEvent.DidJoinRoom)
                {
                    // The handler is copied into a local before the null check, so the check and
                    // the call see the same delegate even if the property is changed in between.
                    // An unassigned handler means the event is dropped without notice.
                    DidJoinRoomDelegate handler = gameVoice.DidJoinRoomCallback;
                    if (null != handler)
                    {
                        handler(compleCode, roomName, memberID);
                    }
                }
                else if (eventType == SDKSyncEvent.DidStatusUpdate)
                {
                    // The native status value arrives here as compleCode and is passed on as the
                    // handler's first argument.
                    DidStatusUpdateDelegate handler = gameVoice.DidStatusUpdateCallback;
                    if (null != handler)
                    {
                        handler(compleCode, roomName, memberID);
                    }
                }
                else if (eventType == SDKSyncEvent.DidQuitRoom)
                {
                    DidQuitRoomDelegate handler = gameVoice.DidQuitRoomCallback;
                    if (null != handler)
                    {
                        handler(compleCode, roomName);
                    }
                }
                else if (eventType == SDKSyncEvent.DidUpdloadFile)
                {
                    DidUpdloadFileDelegate handler = gameVoice.DidUpdloadFileCallback;
                    if (null != handler)
                    {
                        handler(compleCode, filePath, fileID);
                    }
                }
                else if (eventType == SDKSyncEvent.DidDownloadFile)
                {
                    // Same slots as the upload branch; only the event id and the handler differ.
                    DidDownloadFileDelegate handler = gameVoice.DidDownloadFileCallback;
                    if (null != handler)
                    {
                        handler(compleCode, filePath, fileID);
                    }
                }
                else if (eventType == SDKSyncEvent.DidPlayRecordedFile)
                {
                    DidPlayRecordedFileDelegate handler = gameVoice.DidPlayRecordedFileCallback;
                    if (null != handler)
                    {
                        handler(compleCode, filePath);
                    }
                }
                else if (eventType == SDKSyncEvent.DidApplyMessageKey)
                {
                    DidApplyMessageKeyDelegate handler = gameVoice.DidApplyMessageKeyCallback;
                    if (null != handler)
                    {
                        handler(compleCode);
                    }
                }
                else if (eventType == SDKSyncEvent.DidSpeechToText)
                {
                    DidSpeechToTextDelegate handler = gameVoice.DidSpeechToTextCallback;
                    if (null != handler)
                    {
                        handler(compleCode, fileID, result);
                    }
                }
                else if (eventType == SDKSyncEvent.DidStreamSpeechToText)
                {
                    // Passes the error code, which only the streaming event fills.
                    DidStreamSpeechToTextDelegate handler = gameVoice.DidStreamSpeechToTextCallback;
                    if (null != handler)
                    {
                        handler(compleCode, erroCode, result);
                    }
                }
            }
            catch (Exception e)
            {
                // The warning prefix is chosen by event id, again by comparing with each id in
                // turn; an unknown id that still throws is caught but logs nothing.
                if (eventType == SDKSyncEvent.DidJoinRoom)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidJoinRoomError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidStatusUpdate)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidStatusUpdateError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidQuitRoom)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidQuitRoomError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidUpdloadFile)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidUpdloadFileError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidDownloadFile)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidDownloadFileError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidPlayRecordedFile)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidPlayRecordedFileError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidApplyMessageKey)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidApplyMessageKeyError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidSpeechToText)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidSpeechToTextError: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidStreamSpeechToText)
                {
                    UnityEngine.Debug.LogWarning("CGameVoiceDidStreamSpeechToTextError: " + e.ToString());
                }
            }
        }

        /// <summary>
        /// Assigning replaces any earlier handler; set null to stop handling the event. Every
        /// property here is a plain get and set over the public field of the same purpose.
        /// </summary>
        public DidJoinRoomDelegate DidJoinRoomCallback
        {
            get
            {
                return m_didJoinRoomCallback;
            }
            set
            {
                m_didJoinRoomCallback = value;
            }
        }

        public DidStatusUpdateDelegate DidStatusUpdateCallback
        {
            get
            {
                return m_didStatusUpdateCallback;
            }
            set
            {
                m_didStatusUpdateCallback = value;
            }
        }

        public DidQuitRoomDelegate DidQuitRoomCallback
        {
            get
            {
                return m_didQuitRoomCallback;
            }
            set
            {
                m_didQuitRoomCallback = value;
            }
        }

        /// <summary>
        /// Backed by m_didUploadFileCallback, whose spelling differs from the property and delegate
        /// names.
        /// </summary>
        public DidUpdloadFileDelegate DidUpdloadFileCallback
        {
            get
            {
                return m_didUploadFileCallback;
            }
            set
            {
                m_didUploadFileCallback = value;
            }
        }

        public DidDownloadFileDelegate DidDownloadFileCallback
        {
            get
            {
                return m_didDownloadFileCallback;
            }
            set
            {
                m_didDownloadFileCallback = value;
            }
        }

        public DidPlayRecordedFileDelegate DidPlayRecordedFileCallback
        {
            get
            {
                return m_didPlayRecordFileCallback;
            }
            set
            {
                m_didPlayRecordFileCallback = value;
            }
        }

        public DidApplyMessageKeyDelegate DidApplyMessageKeyCallback
        {
            get
            {
                return m_didApplyMessageKeyCallback;
            }
            set
            {
                m_didApplyMessageKeyCallback = value;
            }
        }

        public DidSpeechToTextDelegate DidSpeechToTextCallback
        {
            get
            {
                return m_didSpeechToTextCallback;
            }
            set
            {
                m_didSpeechToTextCallback = value;
            }
        }

        public DidStreamSpeechToTextDelegate DidStreamSpeechToTextCallback
        {
            get
            {
                return m_didStreamSpeechToTextCallback;
            }
            set
            {
                m_didStreamSpeechToTextCallback = value;
            }
        }

        /// <summary>
        /// The Cdecl convention and this exact parameter list must match what the native library
        /// expects for this callback, or arguments are read wrongly when the library calls back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidJoinRoomDelegate(int compleCode, string roomName, int memberID);

        /// <summary>
        /// The parameter is named status, but callbacks post it in the completion-code slot.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidStatusUpdateDelegate(int status, string rootName, int memberID);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidQuitRoomDelegate(int compleCode, string rootName);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidUpdloadFileDelegate(int compleCode, string filePath, string fileID);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidDownloadFileDelegate(int compleCode, string filePath, string fileID);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidPlayRecordedFileDelegate(int compleCode, string filePath);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidApplyMessageKeyDelegate(int compleCode);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidSpeechToTextDelegate(int compleCode, string fileID, string result);
        
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void CGameVoiceDidStreamSpeechToTextDelegate(int compleCode, int erroCode, string result);

        /// <summary>
        /// Public, so code may assign these directly with the same effect as using the properties;
        /// null, the default, means the event is ignored.
        /// </summary>
        public DidJoinRoomDelegate m_didJoinRoomCallback = null;
        public DidStatusUpdateDelegate m_didStatusUpdateCallback = null;
        public DidQuitRoomDelegate m_didQuitRoomCallback = null;
        public DidUpdloadFileDelegate m_didUploadFileCallback = null;
        public DidDownloadFileDelegate m_didDownloadFileCallback = null;
        public DidPlayRecordedFileDelegate m_didPlayRecordFileCallback = null;
        public DidApplyMessageKeyDelegate m_didApplyMessageKeyCallback = null;
        public DidSpeechToTextDelegate m_didSpeechToTextCallback = null;
        public DidStreamSpeechToTextDelegate m_didStreamSpeechToTextCallback = null;
        #endregion

        /// <summary>
        /// Public counterparts of the private native delegate types, with the same parameters, but
        /// with no calling-convention attribute because managed code invokes them.
        /// </summary>
        public delegate void DidJoinRoomDelegate(int compleCode, string roomName, int memberID);
        public delegate void DidStatusUpdateDelegate(int status, string rootName, int memberID);
        public delegate void DidQuitRoomDelegate(int compleCode, string rootName);
        public delegate void DidUpdloadFileDelegate(int compleCode, string filePath, string fileID);
        public delegate void DidDownloadFileDelegate(int compleCode, string filePath, string fileID);
        public delegate void DidPlayRecordedFileDelegate(int compleCode, string filePath);
        public delegate void DidApplyMessageKeyDelegate(int compleCode);
        public delegate void DidSpeechToTextDelegate(int compleCode,string fileID,string result);
        public delegate void DidStreamSpeechToTextDelegate(int compleCode,int erroCode, string result);

        public void SetOpenId(string openId)
        {
            CGameVoiceSetOpenId(openId);
        }

        public void Prepare()
        {
            CGameVoicePrepare();
        }

        public void ApplyMessageKey(int msTime)
        {
            CGameVoiceApplyMessageKey(msTime);
        }

        public bool IsDefault()
        {
            // Only exactly 1 counts as true.
            return CGameVoiceIsDefault() == 1;
        }

        public bool IsCompleteSuccess(int code)
        {
            return CGameVoiceIsCompleteSuccess(code) == 1;
        }

        public bool IsVoiceSuccess(int code)
        {
            return CGameVoiceIsVoiceSuccess(code) == 1;
        }

        /// <summary>
        /// The milliseconds value goes into the native parameter as it is, with no range check.
        /// </summary>
        public int SetMaxMessageLength(int msTime)
        {
            return CGameVoiceSetMaxMessageLength(msTime);
        }

        public int StartRecording(string savePath)
        {
            return CGameVoiceStartRecording(savePath);
        }

        public int StopRecording()
        {
            return CGameVoiceStopRecording();
        }

        public int UploadRecordedFile(string savePath, int timeout)
        {
            return CGameVoiceUploadRecordedFile(savePath, timeout);
        }

        /// <summary>
        /// savePath is passed on as the native download path; the result code comes back unchanged.
        /// </summary>
        public int DownloadRecordedFile(string fileID, string savePath, int timeout)
        {
            return CGameVoiceDownloadRecordedFile(fileID, savePath, timeout);
        }

        public int PlayRecordedFile(string voiceFilePath)
        {
            return CGameVoicePlayRecordedFile(voiceFilePath);
        }

        public int StopPlayFile()
        {
            return CGameVoiceStopPlayFile();
        }

        public int SpeechToText(string fileId, int timeout, int language)
        {
            return CGameVoiceSpeechToText(fileId, timeout, language);
        }

        public int JoinTeamRoom(string roomName, int msTime)
        {
            return CGameVoiceJoinTeamRoom(roomName, msTime);
        }

        public int JoinNationalRoom(string roomName, int msTime)
        {
            return CGameVoiceJoinNationalRoom(roomName, msTime);
        }

        public int JoinFMRoom(string roomName, int msTime)
        {
            return CGameVoiceJoinFMRoom(roomName, msTime);
        }

        public int QuitRoom(string roomName, int msTime)
        {
            return CGameVoiceQuitRoom(roomName, msTime);
        }

        public void SetMode(int mode)
        {
            CGameVoiceSetMode(mode);
        }

        public int GetMicLevel(bool fadeOut)
        {
            // false becomes 0 and true becomes 1 for the native mode argument.
            return CGameVoiceGetMicLevel(fadeOut == false ? 0 : 1);
        }

        public int GetSpeakerLevel()
        {
            return CGameVoiceGetSpeakerLevel();
        }

        /// <summary>
        /// vol is passed through without clamping; the meaning of the return code is left to the
        /// caller.
        /// </summary>
        public int SetSpeakerVolume(int vol)
        {
            return CGameVoiceSetSpeakerVolume(vol);
        }

        public int TestMic()
        {
            return CGameVoiceTestMic();
        }

        public int OpenMic()
        {
            return CGameVoiceOpenMic();
        }

        public int CloseMic()
        {
            return CGameVoiceCloseMic();
        }

        public int OpenSpeaker()
        {
            return CGameVoiceOpenSpeaker();
        }

        public int CloseSpeaker()
        {
            // Like the other mic and speaker calls, it just returns the native code.
            return CGameVoiceCloseSpeaker();
        }
    }
}
