/*
 * When the settings also implement IMargins, appends a quoted filter string that flips the frame
 * vertically and pads it onto a black canvas. Otherwise it returns the wrapped factory's result
 * untouched.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;
using FastVSL.Models.PublishSettings;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg arguments
	/// </summary>
	public class FFmpegMarginDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		public FFmpegMarginDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory) : base(factory)
		{
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			var margins = args as IMargins;

			// Width and height set the canvas size, and x and y set the frame's offset inside it.
			// For example, a rect (10, 20, 1940, 1120) gives a 1940x1120 canvas with the frame
			// placed at 10,20.
			if (margins != null)
				info.Arguments +=
					$" \"vflip, pad=width={margins.Margins.width}:height={margins.Margins.height}:x={margins.Margins.x}:y={margins.Margins.y}:color=black\"";

			return info;
		}
	}
}
