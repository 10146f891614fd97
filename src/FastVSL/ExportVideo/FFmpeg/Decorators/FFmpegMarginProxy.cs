/*
 * Routes each call to the margin factory when the settings implement IMargins with a margin rect
 * other than Rect.zero, and to the no-margin factory in every other case. It then returns that
 * factory's result.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Models.PublishSettings;
using UnityEngine;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Proxy implementation for FFmpeg
	/// </summary>
	public class FFmpegMarginProxy : IFactory<ProcessStartInfo, IVideoSettingsModel>
	{
		private readonly IFactory<ProcessStartInfo, IVideoSettingsModel> _marginStrategy;
		private readonly IFactory<ProcessStartInfo, IVideoSettingsModel> _noMarginStrategy;

		public FFmpegMarginProxy(IFactory<ProcessStartInfo, IVideoSettingsModel> marginStrategy,
			IFactory<ProcessStartInfo, IVideoSettingsModel> noMarginStrategy)
		{
			_marginStrategy = marginStrategy;
			_noMarginStrategy = noMarginStrategy;
		}

		public ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var margins = args as IMargins;
			// Rect.zero has all four fields at zero, so any non-zero position or size takes the
			// margin path, even a zero-sized rect with an offset. Settings lacking IMargins always
			// take the no-margin path.
			var exportMarginStrategy = margins != null && !margins.Margins.Equals(Rect.zero) ? _marginStrategy : _noMarginStrategy;

			return exportMarginStrategy.Create(args);
		}
	}
}
