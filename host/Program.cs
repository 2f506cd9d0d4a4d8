// The host: plays the engine's part (starts the game, runs the frames, passes the user's commands in).
namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			return 0;
		}
	}
}
