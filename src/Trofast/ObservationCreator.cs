using System.Collections.Generic;

namespace Trofast
{
	/// <summary>
	/// Observation creator.
	/// Turns a sentence into its observations, from left to right.
	/// </summary>
	public class ObservationCreator
	{
		List<Word> sentence;
		/// <summary>
		/// The index of the first word of the next observation.
		/// </summary>
		int position = 0;

		public ObservationCreator(List<Word> sentence)
		{
			this.sentence = sentence;
		}

		/// <summary>
		/// Gets the next observation.
		/// </summary>
		/// <returns>
		/// The next pair of neighbouring words, or null when there is none left.
		/// </returns>
		public Observation GetNextObservation() {
			if (position + 1 >= sentence.Count)
				return null;
			position++;
			return new Observation(sentence[position - 1], sentence[position]);
		}
	}
}
