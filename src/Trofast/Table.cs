using MySqlConnector;

namespace Trofast
{
	/// <summary>
	/// A table of the database, kept in memory or on file.
	/// </summary>
	public class Table
	{
		MySqlConnection connection;
		string name;

		public Table(MySqlConnection connection, string name)
		{
			this.connection = connection;
			this.name = name;
		}

		/// <summary>
		/// Runs a statement, with the values as parameters @0, @1, ...
		/// </summary>
		protected void Execute(string sql, params object[] values) {
			using (MySqlCommand command = new MySqlCommand(sql, connection)) {
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@" + i, values[i]);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Moves the table to the MEMORY engine.
		/// </summary>
		public void SwitchToMem() {
			Execute("ALTER TABLE " + name + " ENGINE = MEMORY");
		}

		/// <summary>
		/// Moves the table back to file, to the MyISAM engine.
		/// </summary>
		public void SwitchToFile() {
			Execute("ALTER TABLE " + name + " ENGINE = MyISAM");
		}
	}
}
