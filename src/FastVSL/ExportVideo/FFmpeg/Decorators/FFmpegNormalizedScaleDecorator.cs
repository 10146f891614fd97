using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg arguments
	///     Needed to make the video dimensions magnitude of 2
	/// </summary>
	public class FFmpegNormalizedScaleDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		public FFmpegNormalizedScaleDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory) : base(factory)
		{
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			// Rounds each dimension up to an even number, e.g. a 1281x721 frame is padded to
			// 1282x722; even sizes stay unchanged.
			info.Arguments += " \"vflip, pad=width=ceil(iw/2)*2:height=ceil(ih/2)*2\"";

			return info;
		}
	}
}
