/*
 * Checks the argument string Chain.Join builds, without starting a process: filter, quality, pixel
 * format, metadata, overwrite flag, then the quoted destination.
 */
using System.IO;
using FastVSL.Example;
using FastVSL.ExportVideo;
using UnityEngine;
using Xunit;

namespace FastVSL.Tests
{
	public class CommandLineTests
	{
		/// <summary>
		/// Expected filter when the settings give no nonzero margins: flip, then pad each side up
		/// to an even size.
		/// </summary>
		private const string _EVEN_SIZE = " -vf \"vflip, pad=width=ceil(iw/2)*2:height=ceil(ih/2)*2\"";
		private const string _OPTIONS = " -crf 30 -pix_fmt yuv420p -y \"/videos/my clip.mp4\"";

		private static string Arguments(IVideoSettingsModel settings)
		{
			return Chain.Join("ffmpeg", "-i frames", new Factory<string>(_ => "/videos/my clip.mp4"))
				.Create(settings).Arguments;
		}

		[Fact]
		public void EncodingOptionsFollowTheInputsAndTheDestinationComesLast()
		{
			Assert.Equal("-i frames" + _EVEN_SIZE + _OPTIONS, Arguments(new Settings { VideoQuality = 30 }));
		}

		[Fact]
		public void FramingPadsToEvenSizeUnlessTheSettingsCarryNonZeroMargins()
		{
			Assert.Equal("-i frames" + _EVEN_SIZE + _OPTIONS, Arguments(new VideoSettings { VideoQuality = 30 }));
			// Margins of x 10, y 20, width 800, height 600 give a black pad of those values.
			Assert.Equal("-i frames -vf \"vflip, pad=width=800:height=600:x=10:y=20:color=black\"" + _OPTIONS,
				Arguments(new Settings { VideoQuality = 30, Margins = new Rect(10, 20, 800, 600) }));
		}

		[Fact]
		public void AudioIsAddedOnlyWhenTheTrackFileExists()
		{
			// GetTempFileName creates an empty file, so the plain path exists while the path with
			// ".missing" does not.
			var track = Path.GetTempFileName();
			try
			{
				Assert.Equal("-i frames" + _EVEN_SIZE + _OPTIONS,
					Arguments(new VideoSettings { VideoQuality = 30, PathToAudioTrack = track + ".missing" }));
				Assert.Equal($"-i frames -i \"{track}\" -shortest" + _EVEN_SIZE + _OPTIONS,
					Arguments(new VideoSettings { VideoQuality = 30, PathToAudioTrack = track }));
			}
			finally
			{
				File.Delete(track);
			}
		}

		[Fact]
		public void MetadataIsEscapedAndEmptyFieldsAreLeftOut()
		{
			// Quote, backslash and newline in the title come out escaped, the empty description is
			// dropped and the tab becomes \t.
			var settings = new Settings { VideoQuality = 30, Title = "Say \"hi\"\\\n", Description = "", Comment = "made\tby us" };

			Assert.Equal("-i frames" + _EVEN_SIZE + " -crf 30 -pix_fmt yuv420p" +
				" -metadata title=\"Say \\\"hi\\\"\\\\\\n\" -metadata comment=\"made\\tby us\" -y \"/videos/my clip.mp4\"",
				Arguments(settings));
		}
	}
}
