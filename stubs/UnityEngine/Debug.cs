// Stand-in for Unity's UnityEngine.Debug: Unity is the host engine and is not rebuilt here.
using System;

namespace UnityEngine
{
	/// <summary>
	///     Logging; the stand-in writes to standard error
	/// </summary>
	public static class Debug
	{
		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
		}
	}
}
