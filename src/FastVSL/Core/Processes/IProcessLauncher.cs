using System;
using System.Collections;
using System.Diagnostics;

namespace FastVSL.Core.Processes
{
	/// <summary>
	///     Runs a process as a Unity coroutine
	/// </summary>
	public interface IProcessLauncher
	{
		IEnumerator RunAsync(ProcessStartInfo startInfo, Func<bool> isRequireStop, Action successed,
			Action<Exception> failed);
	}
}
