// Stand-in for Unity's UnityEngine.Rect: Unity is the host engine and is not rebuilt here.
namespace UnityEngine
{
	/// <summary>
	///     A rectangle given by its position and size; compared by value
	/// </summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static Rect zero
		{
			get { return new Rect(0, 0, 0, 0); }
		}

		public float x { get; set; }

		public float y { get; set; }

		public float width { get; set; }

		public float height { get; set; }
	}
}
