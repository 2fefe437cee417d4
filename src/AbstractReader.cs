using System;
using System.IO;

namespace Trainer
{
	/// <summary>
	/// Abstract reader.
	/// A parent class to readers.
	/// </summary>
	public abstract class AbstractReader : IDisposable
	{
		/// <summary>
		/// The reader.
		/// </summary>
		protected StreamReader reader;
		
		/// <summary>
		/// The size of the file in bytes.
		/// </summary>
		long size;
		/// <summary>
		/// The current position in file.
		/// </summary>
		protected long position;

		/// <summary>
		/// Gets the current progress.
		/// </summary>
		/// <returns>
		/// The current progress as a double between 0.0 and 1.0
		/// </returns>
		public double CurrentProgress() {
			// Position counts characters while size counts bytes, so with multi-byte encodings or
			// CRLF line endings the result can drift from 1.0. An empty file gives NaN or infinity
			// here.
			return position / (double)size;
		}

		public AbstractReader(string filename)
		{
			this.reader = new StreamReader(filename);
			FileInfo info = new FileInfo(filename);
			this.size = info.Length;
			this.position = 0;
		}

		/// <summary>
		/// Closes the file.
		/// </summary>
		public void Dispose() {
			reader.Dispose();
		}

		/// <summary>
		/// Reads a line of the file and updates the position in the file.
		/// </summary>
		/// <returns>
		/// The line read, or null at the end of the file.
		/// </returns>
		protected string ReadLine() {
			string line = reader.ReadLine();
			if (line != null)
				position += line.Length + 1; // + 1 för newline
			
			return line;
		}
	}
}
