using FastVSL.ExportVideo;
using FastVSL.Models.PublishSettings;
using UnityEngine;

namespace FastVSL.Tests
{
	/// <summary>
	///     Settings as a caller gives them, margins and metadata included
	/// </summary>
	public class Settings : VideoSettings, IMetadataModel, IMargins
	{
		public string Title { get; set; }

		public string Description { get; set; }

		public string Comment { get; set; }

		public Rect Margins { get; set; }
	}
}
