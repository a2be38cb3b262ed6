// Entry of the stubs program: starts the stand-in game server (see GameServer/).
namespace Stubs
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = 11000;
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
			new GameServer(port).Start();
			System.Console.WriteLine("GameServer: listening on 127.0.0.1:" + port);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}
	}
}
