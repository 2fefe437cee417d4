/*
 * Tests that corpus files become counts in the live knowledge table and that the readers and the
 * observation creator split their input as expected. The database test reads counts before and
 * after training, so rows left by earlier runs don't change the result. Test input is written to
 * temporary files, and queries use a separate connection.
 */
using System.Collections.Generic;
using System.IO;
using MySqlConnector;
using Trofast;
using Xunit;

namespace Trainer
{
	public class TrainerTests
	{
		static string WriteFile(string text)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, text);
			return path;
		}

		static object Query(string sql, string first = null, string second = null)
		{
			using (MySqlConnection connection = new MySqlConnection(DBConnector.connectionString)) {
				connection.Open();
				MySqlCommand command = new MySqlCommand(sql, connection);
				command.Parameters.AddWithValue("@0", first);
				command.Parameters.AddWithValue("@1", second);
				return command.ExecuteScalar();
			}
		}

		static long Count(string first, string second)
		{
			// ExecuteScalar gives null when the pair has no row, so a missing pair counts as 0.
			return System.Convert.ToInt64(Query("SELECT count FROM knowledge WHERE first_word = @0 AND second_word = @1", first, second) ?? 0);
		}

		[Fact]
		public void CorpusIsCountedIntoKnowledge()
		{
			long shared = Count("testfjord", "alfa"), other = Count("alfa", "beta");
			// Both sentences hold the pair testfjord, alfa, first as TestFjord, so the test
			// expects matching to ignore case: shared + 2. The lines starting with $ end the
			// sentences, so alfa, beta is counted once.
			string path = WriteFile("TestFjord\nalfa\n$.\ntestfjord\nalfa\nbeta\n$!\n");
			MainClass.AddCorpusToKnowledge(path);
			// The corpus file is closed again: no open handle keeps it from being opened alone.
			File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
			Assert.Equal(shared + 2, Count("testfjord", "alfa"));
			Assert.Equal(other + 1, Count("alfa", "beta"));
			// Training must leave the knowledge table on the MyISAM engine.
			Assert.Equal("MyISAM", Query("SELECT ENGINE FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'trofast' AND TABLE_NAME = 'knowledge'"));
		}

		static List<string> Texts(List<Word> sentence)
		{
			return sentence.ConvertAll(word => word.text);
		}

		[Fact]
		public void CorpusReaderSkipsSplitsAndEndsSentences()
		{
			CorpusReader reader = new CorpusReader(WriteFile("*meta\n<s>\n\nHej\tITJ\nstora=Huset ord\n$,\n$5\tRG\n$?\nsista\n"));
			// The test expects "*meta", "<s>" and the empty line to be skipped, text after a tab
			// or space dropped, and "=" to split words. "$," is skipped, "$5" keeps 5, and "$?"
			// ends the sentence.
			Assert.Equal(new[] { "hej", "stora", "huset", "5" }, Texts(reader.GetNextSentence()));
			Assert.Equal(new[] { "sista" }, Texts(reader.GetNextSentence()));
			Assert.Null(reader.GetNextSentence());
		}

		[Fact]
		public void ObservationCreatorGivesNeighbouringPairs()
		{
			ObservationCreator creator = new ObservationCreator(new List<Word> { new Word("a"), new Word("b"), new Word("c") });
			Observation observation = creator.GetNextObservation();
			Assert.Equal(("a", "b"), (observation.first.text, observation.second.text));
			observation = creator.GetNextObservation();
			Assert.Equal(("b", "c"), (observation.first.text, observation.second.text));
			Assert.Null(creator.GetNextObservation());
			// With one word, position + 1 = 1 reaches Count, so no pair exists.
			Assert.Null(new ObservationCreator(new List<Word> { new Word("a") }).GetNextObservation());
		}

		[Fact]
		public void InflectionReaderGivesSecondColumns()
		{
			// The line with no tab is skipped.
			InflectionReader reader = new InflectionReader(WriteFile("hus\thuset\tNN\nutan kolumn\nbil\tbilar\n"));
			Assert.Equal("huset", reader.GetNextString());
			Assert.Equal("bilar", reader.GetNextString());
			Assert.Null(reader.GetNextString());
		}
	}
}
