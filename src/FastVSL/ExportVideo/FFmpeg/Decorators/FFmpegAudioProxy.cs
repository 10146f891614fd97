/*
 * Picks one of two ProcessStartInfo factories on each call and returns that factory's result
 * unchanged. The audio factory is used when the settings' audio track path names an existing file,
 * and the no-audio factory is used otherwise.
 */
using System.Diagnostics;
using System.IO;
using FastVSL.Core.Patterns;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Proxy implementation for FFmpeg
	/// </summary>
	public class FFmpegAudioProxy : IFactory<ProcessStartInfo, IVideoSettingsModel>
	{
		private readonly IFactory<ProcessStartInfo, IVideoSettingsModel> _audioStrategy;
		private readonly IFactory<ProcessStartInfo, IVideoSettingsModel> _noAudioStrategy;

		public FFmpegAudioProxy(IFactory<ProcessStartInfo, IVideoSettingsModel> audioStrategy,
			IFactory<ProcessStartInfo, IVideoSettingsModel> noAudioStrategy)
		{
			_audioStrategy = audioStrategy;
			_noAudioStrategy = noAudioStrategy;
		}

		public ProcessStartInfo Create(IVideoSettingsModel args)
		{
			// File.Exists returns false for a null, empty or missing path, so each of these falls
			// back to the no-audio factory.
			IFactory<ProcessStartInfo, IVideoSettingsModel> exportAudioStrategy =
				File.Exists(args.PathToAudioTrack) == false ? _noAudioStrategy : _audioStrategy;

			return exportAudioStrategy.Create(args);
		}
	}
}
