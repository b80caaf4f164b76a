using UnityEngine.Events;

namespace RenderHeads.Media.AVProVideo
{
	[System.Serializable]
	public partial class MediaPlayerEvent : UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
	{
	}
}
