namespace Trofast
{
	/// <summary>
	/// A word of a sentence.
	/// </summary>
	public class Word
	{
		/// <summary>
		/// The word's text.
		/// </summary>
		public string text;

		public Word(string text)
		{
			this.text = text;
		}
	}
}
