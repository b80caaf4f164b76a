using RenderHeads.Media.AVProVideo;

namespace LuaFramework
{
    public partial class VideoManager
    {
        private MediaPlayer _mediaPlayer;
        private FairyGUI.GLoader pLoader;
        private MediaPlayer.FileLocation _nextVideoLocation;
        private string _nextVideoPath;
        // Set by FirstFrameReady; Update hands frames to the loader only while it holds.
        private bool isFirstFrameReady;

        /// <summary>
        /// The manager StartUpCommand adds under ManagerName.Video, reached from Lua as the battle managers' Instance is.
        /// </summary>
        public static VideoManager Instance
        {
            get { return AppFacade.Instance.GetManager<VideoManager>(ManagerName.Video); }
        }
    }
}
