/*
 * Holds a single lazily created SDKCenter that owns one instance of each of the eight SDK modules.
 * The first call to any static getter creates the center, and with it every module. This includes
 * Purchase, whose constructor initializes native purchase and registers its callbacks.
 * Purchase.Operate looks up its instance here, so callbacks must be set on the object GetPurchase
 * returns. GameAnalysis is the only module that can be replaced after creation.
 */
namespace Torrenex
{
    public class SDKCenter
    {
        /// <summary>
        /// Protected, as is the constructor, so a subclass can create and install its own center.
        /// </summary>
        protected static SDKCenter s_instance = null;

        protected Account m_account;
        protected Purchase m_purchase;
        protected Share m_share;
        protected GameAnalysis m_gameAnalysis;
        protected Push m_push;
        protected BugReport m_bugReport;
        protected GameVoice m_gameVoice;
        protected Device m_device;
        /// <summary>
        /// Creating any module here has side effects in that module's constructor, such as the
        /// native init and callback registration in Purchase.
        /// </summary>
        protected SDKCenter()
        {
            m_account = new Account();
            m_purchase = new Purchase();
            m_gameAnalysis = new GameAnalysis();
            m_push = new Push();
            m_share = new Share();
            m_bugReport = new BugReport();
            m_gameVoice = new GameVoice();
            m_device = new Device();
        }

        public static SDKCenter GetInstance()
        {

            // The instance is created on first use and reused after that; nothing here ever clears
            // it.
            if (s_instance == null)
            {
                s_instance = new SDKCenter();
            }

            return s_instance;
        }

        public static Account GetAccount()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_account;
        }

        public static Purchase GetPurchase()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_purchase;
        }

        public static GameAnalysis GetGameAnalysis()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_gameAnalysis;
        }

        public static Push GetPush()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_push;
        }

        public static Share GetShare()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_share;
        }

        public static BugReport GetBugReport()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_bugReport;
        }

        public static GameVoice GetGameVoice()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_gameVoice;
        }

        public static void SetGameAnalysis(GameAnalysis gameAnalysis)
        {
            SDKCenter pCenter = GetInstance();
            // Replaces the module every later GetGameAnalysis call returns; null is stored as
            // given.
            pCenter.m_gameAnalysis = gameAnalysis;
        }
        public static Device GetDevice()
        {
            SDKCenter pCenter = GetInstance();
            return pCenter.m_device;
        }
    }
}
