using MySqlConnector;

namespace Trofast
{
	/// <summary>
	/// Database connector.
	/// Holds the one connection to the database and its tables.
	/// </summary>
	public class DBConnector
	{
		/// <summary>
		/// The database, user and password that schema.sql creates.
		/// </summary>
		internal const string connectionString = "Server=localhost;Database=trofast;User ID=trofast;Password=trofast";

		static DBConnector instance;

		/// <summary>
		/// The knowledge table.
		/// </summary>
		public KnowledgeTable knowledge;
		/// <summary>
		/// The words table.
		/// </summary>
		public Table words;

		DBConnector()
		{
			MySqlConnection connection = new MySqlConnection(connectionString);
			connection.Open();
			knowledge = new KnowledgeTable(connection);
			words = new Table(connection, "words");
		}

		/// <summary>
		/// Gets the one shared instance, and opens its connection the first time.
		/// </summary>
		public static DBConnector GetInstance() {
			if (instance == null)
				instance = new DBConnector();
			return instance;
		}
	}
}
