/*
 * Exports a lavfi test pattern to the path in the first argument, stepping the exporter's
 * coroutine to its end with a 16 ms sleep per yielded frame.
 */
using System;
using System.Threading;
using FastVSL.Core.Processes;
using FastVSL.ExportVideo.FFmpeg;

namespace FastVSL.Example
{
	/// <summary>
	///     Exports a two-second test pattern with the library, as a caller and Unity do
	/// </summary>
	public static class Program
	{
		private const string _TEST_PATTERN = "-v error -f lavfi -i testsrc=duration=2:size=321x241:rate=10";

		public static int Main(string[] args)
		{
			// Exit code 2 marks a usage error, apart from a failed export's 1.
			if (args.Length == 0)
			{
				Console.Error.WriteLine("Usage: dotnet run --project example -- <output.mp4> [audio track] [title]");
				return 2;
			}

			var settings = new Settings
			{
				PathToAudioTrack = args.Length > 1 ? args[1] : null,
				Title = args.Length > 2 ? args[2] : null
			};
			var videoPath = new Factory<string>(_ => args[0]);
			var exporter = new Exporter(videoPath, new ProcessLauncher(), Chain.Join("ffmpeg", _TEST_PATTERN, videoPath),
				".mp4");
			// Stays 1 unless the success callback runs; the failure callback only writes to
			// standard error.
			var exitCode = 1;

			Chain.Step(exporter.ExportVideo(settings, path =>
			{
				Console.WriteLine(path);
				exitCode = 0;
			}, Console.Error.WriteLine), () => Thread.Sleep(16));

			return exitCode;
		}
	}
}
