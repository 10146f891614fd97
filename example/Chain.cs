using System;
using System.Collections;
using System.Diagnostics;
using FastVSL.Core.Patterns;
using FastVSL.ExportVideo;
using FastVSL.ExportVideo.FastFowrard.Decorators;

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
			var withAudio = new FastForwardAudioProxy(audio, noAudio);
			var framed = new FastForwardMarginProxy(new FastForwardMarginDecorator(withAudio),
				new FastForwardNormalizedScaleDecorator(withAudio));
			var encoded = new FastForwardPixelFormatDecorator(new FastForwardQualityeDecorator(framed), "yuv420p");

			return new FastForwardDestinationFileNameDecorator(
				new FastForwardOverrideOutputDecorator(new FastForwardMetadataDecorator(encoded)), videoPath);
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
