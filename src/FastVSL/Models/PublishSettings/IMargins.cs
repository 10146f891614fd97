using UnityEngine;

namespace FastVSL.Models.PublishSettings
{
	/// <summary>
	///     Margins around the exported frame
	/// </summary>
	public interface IMargins
	{
		Rect Margins { get; }
	}
}
