using System.Collections;
using UnityEngine.Events;

namespace FastVSL.ExportVideo
{
	/// <summary>
	///     Exports a video as a Unity coroutine
	/// </summary>
	public interface IVideoExporter
	{
		string FileExtension { get; }

		IEnumerator ExportVideo(IVideoSettingsModel videoSettings, UnityAction<string> successed,
			UnityAction<string> failed);

		void RequestStopExport();
	}
}
