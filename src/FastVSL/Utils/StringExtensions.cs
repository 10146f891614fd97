using System.Text;

namespace FastVSL.Utils
{
	/// <summary>
	///     Extensions of strings
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		///     Returns the string as a quoted C# string literal, so that it reaches a process as one argument
		/// </summary>
		public static string ToLiteral(this string input)
		{
			var literal = new StringBuilder("\"");

			foreach (var character in input)
			{
				switch (character)
				{
					case '"':
						literal.Append("\\\"");
						break;
					case '\\':
						literal.Append("\\\\");
						break;
					case '\n':
						literal.Append("\\n");
						break;
					case '\r':
						literal.Append("\\r");
						break;
					case '\t':
						literal.Append("\\t");
						break;
					default:
						if (char.IsControl(character))
							literal.Append("\\u").Append(((int) character).ToString("x4"));
						else
							literal.Append(character);
						break;
				}
			}

			return literal.Append('"').ToString();
		}
	}
}
