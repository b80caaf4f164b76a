/*
 * Exposes the native share functions of scxcore as instance methods that forward every argument
 * unchanged and return nothing. The constructor does no setup; native setup happens only when the
 * caller invokes Prepare. Results are not reported back through this class. The integer scene and
 * shareType values are passed through untouched, and their meaning is decided on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Torrenex{
	public class Share
	{
        /// <summary>
        /// Same library name as Purchase, Push and SDKHelper, so all of them share one native
        /// module.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CSharePrepare();

        /// <summary>
        /// The native parameter is named Texture but receives the share text from ShareText.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShareShareText(System.String Texture, int scene);

        /// <summary>
        /// Nine arguments are marshaled by position, so the strings must stay in exactly this
        /// order. Swapping two of them in either the declaration or the call still compiles.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShareShareImage(System.String shareImage, System.String thumbImage, System.String tagName, System.String description, System.String title, System.String messageExt, System.String action, int scene, int shareType);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShareShareMusicURL(System.String musicURL, System.String dataURL, System.String description, System.String title, System.String thumbImage, int scene);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShareShareVideoURL(System.String videoURL, System.String description, System.String title, System.String thumbImage, int scene);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShareShareLinkURL(System.String urlString, System.String tagName, System.String description, System.String title, System.String thumbImage, int scene);

        public Share()
        {

        }

        public void Prepare()
        {
            CSharePrepare();
        }

        /// <summary>
        /// The managed text parameter maps to the native Texture parameter.
        /// </summary>
        public void ShareText(string text, int scene)
        {
            CShareShareText(text, scene);
        }

        /// <summary>
        /// Arguments pass straight through in the same positional order as the native declaration.
        /// </summary>
        public void ShareImage(String shareImage, String thumbImage, String tagName, String description, String title, String messageExt, String action, int scene, int shareType)
        {
            CShareShareImage(shareImage, thumbImage, tagName, description, title, messageExt, action, scene, shareType);
        }

        public void ShareMusicURL(String musicURL, String dataURL, String description, String title, String thumbImage, int scene)
        {
            // The call must keep musicURL before dataURL and description before title, matching
            // the native declaration order.
            CShareShareMusicURL(musicURL, dataURL, description, title, thumbImage, scene); 
        }
        public void ShareVideoURL(String videoURL, String description, String title, String thumbImage, int scene)
        {
            // Unlike ShareLinkURL and ShareImage, this call has no tagName; it passes the URL,
            // three strings and scene.
            CShareShareVideoURL(videoURL, description, title, thumbImage, scene); 
        }
        public void ShareLinkURL(String urlstring, String tagName, String description, String title, String thumbImage, int scene)
        {
            // urlstring is passed to the native urlString parameter, followed by the same
            // tag/description/title/thumb/scene tail that ShareImage uses.
            CShareShareLinkURL(urlstring, tagName, description, title, thumbImage, scene); 
        }
    }
}
