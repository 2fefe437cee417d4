/*
 * Reads a corpus file one sentence at a time, turns each sentence into observations with
 * ObservationCreator and adds or updates each one in db.knowledge. The knowledge table is switched
 * to memory before the loop and back to file afterwards, so the writes collect in memory and go to
 * file at the end. Main runs this for one fixed corpus file.
 */
using System;
using System.Collections.Generic;
using Trofast;

namespace Trainer
{
	class MainClass
	{
		/// <summary>
		/// Adds the corpus to knowledge.
		/// </summary>
		/// <param name='filename'>
		/// Filename.
		/// </param>		
		public static void AddCorpusToKnowledge(string filename) {
			using CorpusReader reader = new CorpusReader(filename);
			DBConnector db = DBConnector.GetInstance();
			Observation observation;
			double progress = 0;
			
			Console.WriteLine("Loading table from file to memory");
			db.knowledge.SwitchToMem();
			
			List<Word> sentence;
			while ((sentence = reader.GetNextSentence()) != null) {
				// Characters read over the file's byte size, as a percentage: 500 of 2000 gives
				// 25.
				progress = reader.CurrentProgress() * 100;
				Console.WriteLine(filename + ": " + progress + "%");
				ObservationCreator creator = new ObservationCreator(sentence);
				while ((observation = creator.GetNextObservation()) != null) {
					db.knowledge.AddOrUpdateObservationInDB(observation);
				}
			}

			Console.WriteLine("Writing from memory to file");
			db.knowledge.SwitchToFile();
		}

		private static void CreateKnowledgeTable()
		{
			DBConnector db = DBConnector.GetInstance();
			db.words.SwitchToMem();
			db.knowledge.SwitchToFile();
			AddCorpusToKnowledge("k2000_citat_01.txt");
		}
		
		static void Main (string[] args)
		{
			CreateKnowledgeTable();
			// Keeps the console open until input arrives.
			Console.Read();
		}
	}
}
