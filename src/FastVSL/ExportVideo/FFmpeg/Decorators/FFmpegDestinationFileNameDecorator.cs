/*
 * Appends the output file path, built by a separate path factory from the same settings, as a
 * double-quoted argument after everything the wrapped factory produced.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg arguments
	/// </summary>
	public class FFmpegDestinationFileNameDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		private readonly IFactory<string, IVideoSettingsModel> _videoPath;

		public FFmpegDestinationFileNameDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory, IFactory<string, IVideoSettingsModel> videoPath) : base(factory)
		{
			_videoPath = videoPath;
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			// The quotes keep a path with spaces as one argument. Because this text is added last,
			// this decorator has to be the outermost one for the path to end the command line.
			info.Arguments += $" \"{_videoPath.Create(args)}\"";

			return info;
		}
	}
}
