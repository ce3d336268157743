using System.IO;

namespace Utility
{
	class PIDFile
	{
		public static string[] GetPIDFiles( string dir )
		{
			// Paths include dir; every top-level file is returned.
			return Directory.GetFiles( dir );
		}//end GetPIDFiles

		public static void DeletePIDFile( string dir, string file )
		{
			// Deleting an already missing file does not throw.
			File.Delete( Path.Combine( dir, file ) );
		}//end DeletePIDFile
	}//end class
}
