/*
 * Runs exports through ProcessLauncher and the ffmpeg chain, stepping each coroutine to its end
 * and recording the strings each callback receives; xUnit builds a new instance per test, so both
 * lists start empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FastVSL.Core.Processes;
using FastVSL.Example;
using FastVSL.ExportVideo.FFmpeg;
using Xunit;

namespace FastVSL.Tests
{
	public class ExporterTests
	{
		/// <summary>
		/// A one-second source keeps the successful encode short.
		/// </summary>
		private const string _SHORT = "-v error -f lavfi -i testsrc=duration=1:size=321x241:rate=10";

		private readonly List<string> _successed = new List<string>();
		private readonly List<string> _failed = new List<string>();

		private Exporter Exporter(string program, string videoInput, string video)
		{
			var videoPath = new Factory<string>(_ => video);

			return new Exporter(videoPath, new ProcessLauncher(), Chain.Join(program, videoInput, videoPath), ".mp4");
		}

		private void Export(Exporter exporter, Action frame = null)
		{
			Chain.Step(exporter.ExportVideo(new Settings(), _successed.Add, _failed.Add),
				frame ?? (() => Thread.Sleep(10)));
		}

		[Fact]
		public void ExportGivesTheVideoPath()
		{
			// A fresh temporary folder means the file can only exist if this export wrote it.
			var video = Path.Combine(Directory.CreateTempSubdirectory().FullName, "video.mp4");

			Export(Exporter("ffmpeg", _SHORT, video));

			Assert.Equal(new[] { video }, _successed);
			Assert.Empty(_failed);
			Assert.True(File.Exists(video));
		}

		[Theory]
		[InlineData("ffmpeg", "no such folder")]
		[InlineData("no-such-encoder", "")]
		public void FailureIsReported(string program, string folder)
		{
			// Path.Combine with an empty folder keeps the file directly in the temporary folder,
			// so the second case fails only because the program cannot start.
			var video = Path.Combine(Directory.CreateTempSubdirectory().FullName, folder, "video.mp4");

			Export(Exporter(program, _SHORT, video));

			Assert.Empty(_successed);
			Assert.Equal(new[] { "Something wrong! Video is not created" }, _failed);
		}

		[Fact]
		public void StopEndsTheEncoderWithoutFailure()
		{
			var video = Path.Combine(Directory.CreateTempSubdirectory().FullName, "video.mp4");
			// An hour-long source keeps the encoder running until the stop request.
			var exporter = Exporter("ffmpeg", "-v error -f lavfi -i testsrc=duration=3600:size=321x241:rate=10", video);

			// The second export on the same exporter runs until its own stop.
			for (var export = 0; export < 2; export++)
			{
				var frames = 0;

				Export(exporter, () =>
				{
					Thread.Sleep(10);
					if (++frames == 50)
						exporter.RequestStopExport();
					Assert.True(frames < 100, "the encoder still runs after the stop");
				});

				// Exactly 50 means no frame ran after the one that requested the stop.
				Assert.Equal(50, frames);
			}

			Assert.Empty(_successed);
			Assert.Empty(_failed);
		}
	}
}
