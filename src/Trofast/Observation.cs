namespace Trofast
{
	/// <summary>
	/// Observation.
	/// Two neighbouring words of a sentence, as the knowledge table counts them.
	/// </summary>
	public class Observation
	{
		/// <summary>
		/// The first word.
		/// </summary>
		public Word first;
		/// <summary>
		/// The word after the first.
		/// </summary>
		public Word second;

		public Observation(Word first, Word second)
		{
			this.first = first;
			this.second = second;
		}
	}
}
