namespace FastVSL.ExportVideo
{
	/// <summary>
	///     Metadata written into the exported video
	/// </summary>
	public interface IMetadataModel
	{
		string Title { get; }

		string Description { get; }

		string Comment { get; }
	}
}
