// Stand-ins for the outside servers the PelneNo Connector talks to, in one app on one loopback port.
// Start: dotnet run --project stubs/PelneNo.Stubs -- --urls http://127.0.0.1:5080
namespace PelneNo.Stubs;

public class Program
{
    public static void Main(string[] args)
    {
        StubApp.Build(args).Run();
    }
}
