using FastVSL.ExportVideo;

namespace FastVSL.Tests
{
	/// <summary>
	///     Settings without margins or metadata
	/// </summary>
	public class VideoSettings : IVideoSettingsModel
	{
		public string PathToAudioTrack { get; set; }

		public int VideoQuality { get; set; }
	}
}
