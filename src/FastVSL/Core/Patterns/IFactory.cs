namespace FastVSL.Core.Patterns
{
	/// <summary>
	///     Creates a result from the given arguments
	/// </summary>
	public interface IFactory<out TResult, in TArgs>
	{
		TResult Create(TArgs args);
	}
}
