namespace FastVSL.ExportVideo
{
	/// <summary>
	///     Settings of the exported video
	/// </summary>
	public interface IVideoSettingsModel
	{
		string PathToAudioTrack { get; }

		int VideoQuality { get; }
	}
}
