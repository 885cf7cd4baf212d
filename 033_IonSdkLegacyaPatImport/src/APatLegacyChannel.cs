using Ion.Sdk.Ici.Channel;
using Ion.Sdk.Idi;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Ion.Sdk.Legacy.aPatImport
{
	/// <summary>
	/// <see cref="ILegacyReadOnlyChannel"/> interface realization for reading old style .padfx project from disk.
	/// </summary>
	public class APatLegacyChannel : ILegacyReadOnlyChannel
	{
		/// <summary>
		/// Set only by the constructor and never reassigned within this class.
		/// </summary>
		private FileInfo _padfxFile;

		/// <summary>
		/// Creates and initializes the instance. 
		/// </summary>
		/// <param name="padfxFile">The <c>.padfx</c> file to read from.</param>
		public APatLegacyChannel(FileInfo padfxFile)
		{
			// The file is only stored here; it is not opened or checked in the constructor, so a
			// null or missing file is not reported when the instance is created.
			_padfxFile = padfxFile;
		}

		/// <summary>
		/// Reads the workspace from the <c>.padfx</c> file.
		/// </summary>
		public Task<Workspace> DownloadWorkspace() => Padfx.ReadAsync(_padfxFile.FullName);
	}
}
