using System;

namespace Trainer
{
	/// <summary>
	/// Inflection reader.
	/// </summary>
	public class InflectionReader : AbstractReader
	{
		public InflectionReader(string filepath) : base(filepath)
		{}
		
		/// <summary>
		/// Gets the next inflection string
		/// </summary>
		/// <returns>
		/// The next string, or null if EOF is reached
		/// </returns>
		public string GetNextString() {
			while (true) {
				string line = ReadLine();
				if (line == null)
					return null;
				
				// Only lines that have a second tab-separated column count. Any other line is
				// skipped, and the second column is returned.
				string[] columns = line.Split ('\t');
				if (columns.Length >= 2)
					return columns[1];
			}
		}
	}
}
