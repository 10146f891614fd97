/*
 * Starts a process and polls it once per coroutine step, killing it on a stop request; run to its
 * end, the coroutine calls exactly one callback: failed for a start error, stop or nonzero exit
 * code, successed for code 0.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace FastVSL.Core.Processes
{
	/// <summary>
	///     Runs a process as a Unity coroutine, one frame per check of its state
	/// </summary>
	public class ProcessLauncher : IProcessLauncher
	{
		public IEnumerator RunAsync(ProcessStartInfo startInfo, Func<bool> isRequireStop, Action successed,
			Action<Exception> failed)
		{
			// Declared outside the try because C# forbids a yield inside a try that has a catch.
			Process process;
			try
			{
				process = Process.Start(startInfo);
			}
			catch (Exception exception)
			{
				failed(new InvalidOperationException($"Cannot start {startInfo.FileName}", exception));
				yield break;
			}

			using (process)
			{
				while (!process.HasExited)
				{
					if (isRequireStop())
					{
						process.Kill();
						process.WaitForExit();
						failed(new OperationCanceledException($"{startInfo.FileName} is stopped"));
						yield break;
					}

					yield return null;
				}

				if (process.ExitCode == 0)
					successed();
				else
					failed(new InvalidOperationException($"{startInfo.FileName} exited with code {process.ExitCode}"));
			}
		}
	}
}
