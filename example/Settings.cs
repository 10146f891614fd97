using FastVSL.ExportVideo;
using FastVSL.Models.PublishSettings;
using UnityEngine;

namespace FastVSL.Example
{
	/// <summary>
	///     Settings as a caller gives them, margins and metadata included
	/// </summary>
	public class Settings : IVideoSettingsModel, IMetadataModel, IMargins
	{
		public string PathToAudioTrack { get; set; }

		public int VideoQuality { get; set; } = 23;

		public string Title { get; set; }

		public string Description { get; set; }

		public string Comment { get; set; }

		public Rect Margins { get; set; }
	}
}
