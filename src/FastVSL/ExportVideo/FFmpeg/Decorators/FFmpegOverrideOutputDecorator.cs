/*
 * Appends FFmpeg's -y flag to the wrapped factory's arguments, so an existing output file is
 * overwritten instead of FFmpeg stopping to ask.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg arguments
	/// </summary>
	public class FFmpegOverrideOutputDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		public FFmpegOverrideOutputDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory) : base(
			factory)
		{
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			// Added on every call, whatever the settings contain.
			info.Arguments += " -y";

			return info;
		}
	}
}
