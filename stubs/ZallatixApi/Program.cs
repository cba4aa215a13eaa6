// Stand-in for the blog's API server and the video search service, started by hand: dotnet run --project stubs/ZallatixApi -- <port> [data file]
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using ZallatixApi;

var port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 0;
var dataFile = args.Length > 1 ? args[1] : null;

using (var server = ApiServer.Start(port, dataFile))
using (var stopped = new ManualResetEventSlim())
{
	// Ctrl+C and a termination signal both end the run.
	Action<PosixSignalContext> stop = context =>
	{
		context.Cancel = true;
		stopped.Set();
	};

	using (PosixSignalRegistration.Create(PosixSignal.SIGINT, stop))
	using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop))
	{
		Console.WriteLine(server.BaseUrl);
		stopped.Wait();
	}
}
