// Stand-in for System.Data.OleDb, compiled into the program off Windows only: Mono's OleDb classes throw
// NotImplementedException from their constructors. It holds only what LogIn and RealColorDBFunc use; they
// create these objects and close the connection but never open one, as their data goes through MERAK_SERVICE.
namespace System.Data.OleDb
{
	internal class OleDbConnection
	{
		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
		}

		public void Close()
		{
		}
	}

	internal class OleDbCommand
	{
	}

	internal class OleDbDataAdapter
	{
	}
}
