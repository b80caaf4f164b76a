/*
 * A queued event that carries a native SDK result to the module that handles it. Post and
 * PostGameVoice build an event, fill only the fields they take, and add it to Runloop. Operate
 * then picks the handler from the event code's numeric range: 10–13 go to Account, 20–21 to
 * Purchase, and 30–38 to GameVoice. Fields that a given Post does not set keep their default
 * values of null or 0.
 */
using System;

namespace Torrenex
{
    public class SDKSyncEvent : RunloopObserver
    {
        /// <summary>
        /// Codes are grouped in tens per module, and Operate relies on each group being a
        /// contiguous range. These are mutable statics, so reassigning one changes both the posted
        /// codes and the ranges checked.
        /// </summary>
        public static int DidLoginFinished = 10;
        public static int DidLoginCancel = 11;
        public static int DidLogoutFinished = 12;
        public static int DidBindingFinished = 13;

        public static int DidPurchaseFinish = 20;
        public static int DidPurchaseCancel = 21;

        public static int DidJoinRoom = 30;
        public static int DidStatusUpdate = 31;
        public static int DidQuitRoom = 32;
        public static int DidUpdloadFile = 33;
        public static int DidDownloadFile = 34;
        public static int DidPlayRecordedFile = 35;
        public static int DidApplyMessageKey = 36;
        public static int DidSpeechToText = 37;
        public static int DidStreamSpeechToText = 38;

        protected Error m_error;
        protected int m_eventType;
        protected int m_logoutFrom;
        protected int m_completeCode;
        protected string m_roomName;
        protected int m_memberId;
        protected string m_filePath;
        protected string m_fileID;
        protected int m_erroCode;
        protected string m_result;

        public SDKSyncEvent(int eventType)
        {
            m_eventType = eventType;
        }

        /// <summary>
        /// Used for account and purchase events; it leaves the voice fields at null or 0.
        /// </summary>
        public static void Post(Error error, int logoutFrom, int eventType)
        {
            SDKSyncEvent sdkSyncEvent = new SDKSyncEvent(eventType);
            sdkSyncEvent.m_error = error;
            sdkSyncEvent.m_logoutFrom = logoutFrom;
            Runloop.Add(sdkSyncEvent);
        }

        /// <summary>
        /// Leaves m_error null and m_logoutFrom 0. The compleCode and erroCode arguments land in
        /// m_completeCode and m_erroCode.
        /// </summary>
        public static void PostGameVoice(int eventType, int compleCode, String roomName, int memberId, String filePath, String fileID, int erroCode, String result)
        {
            SDKSyncEvent sdkSyncEvent = new SDKSyncEvent(eventType);
            sdkSyncEvent.m_completeCode = compleCode;
            sdkSyncEvent.m_roomName = roomName;
            sdkSyncEvent.m_memberId = memberId;
            sdkSyncEvent.m_filePath = filePath;
            sdkSyncEvent.m_fileID = fileID;
            sdkSyncEvent.m_erroCode = erroCode;
            sdkSyncEvent.m_result = result;
            Runloop.Add(sdkSyncEvent);
        }

        public override void Operate()
        {
            // Example: code 21 fails this range check but passes the next one, so it goes to
            // Purchase.Operate. A code outside every range, such as 14, 25 or 0, is dropped
            // silently.
            if (m_eventType >= DidLoginFinished && m_eventType <= DidBindingFinished)
            {
                Account.Operate(m_error, m_logoutFrom, m_eventType);
            }
            else if (m_eventType >= DidPurchaseFinish && m_eventType <= DidPurchaseCancel)
            {
                Purchase.Operate(m_error, m_eventType);
            }
            else if (m_eventType >= DidJoinRoom && m_eventType <= DidStreamSpeechToText)
            {
                GameVoice.Operate(m_eventType, m_completeCode, m_roomName, m_memberId, m_filePath, m_fileID, m_erroCode, m_result);
            }
        }
    }
}
