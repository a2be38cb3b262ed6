// Entry of the stubs program: starts the stand-in game server (see GameServer/).
namespace Stubs
{
	public static class Program
	{
		public static void Main(string[] args)
		{
		}
	}
}
