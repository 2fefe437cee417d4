using MySqlConnector;

namespace Trofast
{
	/// <summary>
	/// The knowledge table: how many times each observation is seen.
	/// </summary>
	public class KnowledgeTable : Table
	{
		public KnowledgeTable(MySqlConnection connection) : base(connection, "knowledge")
		{ }

		/// <summary>
		/// Stores the observation with count 1, or adds 1 to its count when it is there.
		/// </summary>
		public void AddOrUpdateObservationInDB(Observation observation) {
			Execute("INSERT INTO knowledge (first_word, second_word, count) VALUES (@0, @1, 1) "
				+ "ON DUPLICATE KEY UPDATE count = count + 1", observation.first.text, observation.second.text);
		}
	}
}
