/*
 * When the settings implement IMetadataModel, appends -metadata options for title, description and
 * comment to the wrapped factory's arguments. A field that is null or empty is skipped, and the
 * rest are added in that fixed order.
 */
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.Core.Patterns.Decorators;
using FastVSL.Utils;

namespace FastVSL.ExportVideo.FFmpeg.Decorators
{
	/// <summary>
	///     Modificator for custom FFmpeg metadata arguments
	/// </summary>
	public class FFmpegMetadataDecorator : FactoryDecorator<ProcessStartInfo, IVideoSettingsModel>
	{
		/// <summary>
		/// {0} takes the option text and {1} the value after ToLiteral, with a leading space so
		/// each pair stays separate from earlier arguments.
		/// </summary>
		private const string _FORMAT = " -{0}={1}";

		public FFmpegMetadataDecorator(IFactory<ProcessStartInfo, IVideoSettingsModel> factory) : base(factory)
		{
		}

		public override ProcessStartInfo Create(IVideoSettingsModel args)
		{
			var info = Factory.Create(args);
			var metadata = args as IMetadataModel;

			if (metadata != null)
			{
				if (!string.IsNullOrEmpty(metadata.Title))
					info.Arguments += string.Format(_FORMAT, "metadata title", metadata.Title.ToLiteral());

				if (!string.IsNullOrEmpty(metadata.Description))
					info.Arguments += string.Format(_FORMAT, "metadata description", metadata.Description.ToLiteral());

				if (!string.IsNullOrEmpty(metadata.Comment))
					info.Arguments += string.Format(_FORMAT, "metadata comment", metadata.Comment.ToLiteral());
			}

			return info;
		}
	}
}
