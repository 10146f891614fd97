/*
 * Appends -crf with the settings' VideoQuality to the wrapped factory's arguments. This is
 * FFmpeg's constant rate factor, where lower numbers mean higher quality.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	public class FFmpegQualityDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		public FFmpegQualityDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory) : base(factory)
		{
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			info.Arguments += $" -crf {args.VideoQuality}";

			return info;
		}
	}
}
