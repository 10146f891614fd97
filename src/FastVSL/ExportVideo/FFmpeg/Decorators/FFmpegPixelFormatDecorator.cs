/*
 * Appends a -pix_fmt option naming the pixel format fixed at construction. Every command built
 * through one instance therefore requests the same format, whatever the settings say.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg arguments
	/// </summary>
	public class FFmpegPixelFormatDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		private readonly string _pixelFormat;

		public FFmpegPixelFormatDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory, string pixelFormat) : base(factory)
		{
			_pixelFormat = pixelFormat;
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			// The format text is inserted without quotes, so it has to be a single token.
			info.Arguments += $" -pix_fmt {_pixelFormat}";

			return info;
		}
	}
}
