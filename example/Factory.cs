using System;
using FastVSL.Core.Patterns;
using FastVSL.ExportVideo;

namespace FastVSL.Example
{
	/// <summary>
	///     The caller's own factory, creating through the given function
	/// </summary>
	public class Factory<TResult> : IFactory<TResult, IVideoSettingsModel>
	{
		private readonly Func<IVideoSettingsModel, TResult> _create;

		public Factory(Func<IVideoSettingsModel, TResult> create)
		{
			_create = create;
		}

		public TResult Create(IVideoSettingsModel args)
		{
			return _create(args);
		}
	}
}
