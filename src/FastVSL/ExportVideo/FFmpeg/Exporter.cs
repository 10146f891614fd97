/*
 * Runs one FFmpeg export as a coroutine. It builds the ProcessStartInfo from the settings and
 * passes it to the process launcher together with a stop check. On completion it reports the
 * output path, and on error it reports a fixed message. RequestStopExport sets the flag that the
 * check returns. The flag is cleared at the start of each ExportVideo call, so a stop requested
 * before the export starts is discarded.
 */
using System.Collections;
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Processes;
using UnityEngine;
using UnityEngine.Events;

namespace FastVSL.ExportVideo.FFmpeg
{
	/// <summary>
	///     Decorator implementation of FFmpeg video exporting
	/// </summary>
	public class Exporter : IVideoExporter
	{
		private readonly IFactory<string, IVideoSettingsModel> _videoPath;
		private readonly IProcessLauncher _processLauncher;
		private readonly IFactory<ProcessStartInfo, IVideoSettingsModel> _processStartInfoFactory;

		public Exporter(IFactory<string, IVideoSettingsModel> videoPath, IProcessLauncher processLauncher,
			IFactory<ProcessStartInfo, IVideoSettingsModel> processStartInfoFactory, string fileExtension)
		{
			_videoPath = videoPath;
			_processLauncher = processLauncher;
			_processStartInfoFactory = processStartInfoFactory;

			FileExtension = fileExtension;
		}

		public string FileExtension { get; private set; }

		private bool IsRequireStopExport { get; set; }

		public IEnumerator ExportVideo(IVideoSettingsModel videoSettings, UnityAction<string> successed,
			UnityAction<string> failed)
		{
			IsRequireStopExport = false;

			yield return _processLauncher.RunAsync(_processStartInfoFactory.Create(videoSettings), () => IsRequireStopExport, () =>
			{
				// The output path is produced again from the settings by the path factory at
				// completion, not taken from the process.
				successed(_videoPath.Create(videoSettings));
			}, error =>
			{
				// After RequestStopExport during this export, errors are neither logged nor reported
				// to the failed callback.
				if (!IsRequireStopExport)
				{
					UnityEngine.Debug.LogException(error);
					failed("Something wrong! Video is not created");
				}
			});
		}

		public void RequestStopExport()
		{
			IsRequireStopExport = true;
		}
	}
}
