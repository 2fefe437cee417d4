using System;
using System.Collections.Generic;
using Trofast;
using System.Text.RegularExpressions;

namespace Trainer
{
	/// <summary>
	/// Corpus reader.
	/// Used to parse corpus files. Fetches one sentence at a time.
	/// </summary>
	public class CorpusReader : AbstractReader
	{
		public CorpusReader(string fileName) : base (fileName)
		{ }
		
		/// <summary>
		/// Whether end of file is reached
		/// </summary>
		bool endOfFileReached = false;
		
		/// <summary>
		/// Gets the next sentence.
		/// </summary>
		/// <returns>
		/// All words in the sentence, or null if the end of file is reached.
		/// </returns>
		public List<Word> GetNextSentence()
		{
			// end of file already reached
			if (endOfFileReached)
				return null;

			List<Word> words = new List<Word>();
			bool endOfSentence = false;
			string line = "";
			string word = "";
			while (!endOfSentence) {
				line = ReadLine();
				// end of file reached
				if (line == null) {
					// An empty result is never returned; a sentence cut short by end of file is
					// still returned, and the next call returns null.
					if (words.Count == 0) {
						endOfFileReached = true;
						return null;
					}
					else
						endOfFileReached = true;
				    break;
				}
				
				bool ok = true;
				// Blank, metadata and tag lines contribute nothing, and they never end a sentence.
				if (line.Length == 0) continue;
				if (line[0] == '*') continue; // metainformation
				if (line[0] == '<') continue; // xml tags from speech files
				
				// different corpus base files has different standard and 
				// it is containted in different attributes
				foreach (string currentWord in FindRawWords(line)) {
					word = currentWord;
					
					// On lines starting with '$' every word loses its first character and must
					// parse as an integer. A word that fails the parse stops adding words for the
					// rest of this line.
					if (line[0] == '$' && currentWord != "") {
						word = currentWord.Substring (1);
						
						int number;
						if (!int.TryParse (word, out number))
							ok = false;
						
						// Punctuation inside a '$' word ends the sentence once the current line is
						// done.
						Regex r = new Regex("[.!:?]");
						if (r.IsMatch (word))
							endOfSentence = true;
					} 
					
					if (ok) {
						words.Add (new Word (word));
					}
				}
			}
			return words;
		}

		/// <summary>
		/// Finds the raw words in the first field of a line, split on '=' and in lower case.
		/// </summary>
		/// <returns>
		/// The raw words.
		/// </returns>
		private static List<string> FindRawWords(string line)
		{
			List<string> rawWords = new List<string>();
			string field = "";
			// The first field runs up to the first tab or space. A line starting with whitespace
			// gives one empty word.
			for (int i = 0; i < line.Length; i++) {
				if (line[i] == '\t' || line[i] == ' ')
					break;
				field += line[i];
			}
			foreach (string part in field.Split('='))
				rawWords.Add(part.ToLower());
			return rawWords;
		}
	}
}
