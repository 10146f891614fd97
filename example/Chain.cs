using System;
using System.Collections;
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.ExportVideo;
using FastVSL.ExportVideo.FFmpeg.Decorators;

namespace FastVSL.Example
{
	/// <summary>
	///     Joins the decorators as a caller does, and steps coroutines as Unity does
	/// </summary>
	public static class Chain
	{
		public static IFactory<ProcessStartInfo, IVideoSettingsModel> Join(string program, string videoInput,
			IFactory<string, IVideoSettingsModel> videoPath)
		{
			var audio = new Factory<ProcessStartInfo>(settings =>
				new ProcessStartInfo(program, $"{videoInput} -i \"{settings.PathToAudioTrack}\" -shortest -vf"));
			var noAudio = new Factory<ProcessStartInfo>(settings => new ProcessStartInfo(program, $"{videoInput} -vf"));
			var withAudio = new FFmpegAudioProxy(audio, noAudio);
			var framed = new FFmpegMarginProxy(new FFmpegMarginDecorator(withAudio),
				new FFmpegNormalizedScaleDecorator(withAudio));
			var encoded = new FFmpegPixelFormatDecorator(new FFmpegQualityDecorator(framed), "yuv420p");

			return new FFmpegDestinationFileNameDecorator(
				new FFmpegOverrideOutputDecorator(new FFmpegMetadataDecorator(encoded)), videoPath);
		}

		/// <summary>
		///     Steps a yielded IEnumerator to its end before going on; each yielded null is one frame
		/// </summary>
		public static void Step(IEnumerator coroutine, Action frame)
		{
			while (coroutine.MoveNext())
			{
				if (coroutine.Current is IEnumerator nested)
					Step(nested, frame);
				else
					frame();
			}
		}
	}
}
