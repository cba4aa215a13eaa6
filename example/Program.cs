// The host's part: starts the API replacement, points the app at it and runs the app on the
// Android stand-in, reading typed taps from standard input.
// Usage: dotnet run --project example -- [--port N] [--data DIR]
using System;
using System.IO;
using Android.App;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid;
using ZallatixApi;

var port = 0;
var dataDirectory = Path.Combine(AppContext.BaseDirectory, "data");
for (var i = 0; i + 1 < args.Length; i += 2)
{
	if (args[i] == "--port") port = int.Parse(args[i + 1]);
	else if (args[i] == "--data") dataDirectory = args[i + 1];
}
Directory.CreateDirectory(dataDirectory);

using var server = ApiServer.Start(port);
CoreSettings.ApiServer = server.BaseUrl;
CoreSettings.YouTubeApiServer = server.BaseUrl;
Console.WriteLine("API replacement at " + server.BaseUrl + ", data in " + dataDirectory);

using var device = new Device(typeof(ZallatixApplication).Assembly, dataDirectory);
device.Launch();
Console.WriteLine(device.Execute("screen"));
device.Run(Console.In, Console.Out);
