// Replacement for the operator's servers: the program's entry point.
namespace CoreApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            CoreApiServer.Build(args).Run();
        }
    }
}
