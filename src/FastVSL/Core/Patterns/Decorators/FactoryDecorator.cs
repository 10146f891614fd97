namespace FastVSL.Core.Patterns.Decorators
{
	/// <summary>
	///     Base of the factories that wrap another factory and modify what it creates
	/// </summary>
	public abstract class FactoryDecorator<TResult, TArgs> : IFactory<TResult, TArgs>
	{
		protected FactoryDecorator(IFactory<TResult, TArgs> factory)
		{
			Factory = factory;
		}

		protected IFactory<TResult, TArgs> Factory { get; private set; }

		public abstract TResult Create(TArgs args);
	}
}
