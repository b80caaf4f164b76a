namespace ResManager
{
    public partial class DownloadView
    {
        /// <summary>
        /// Start-up update, or an update asked for later (download by step).
        /// </summary>
        public enum DownloadType
        {
            GameUpdate,
            GameDownloadByStep
        }

        private DownloadType _downloadType;
        private UpdateLoadingManager updateLoadingManager = new UpdateLoadingManager();
        private ResDownloader down = new ResDownloader();
        /// <summary>
        /// Set after the first failed check, so the next check uses the second update URL and a
        /// second failure asks the user.
        /// </summary>
        private bool bAutoRetry;
        /// <summary>
        /// True while bundles download; Update polls the progress then.
        /// </summary>
        private bool IsVersionUpdate;
    }
}
