/*
 * Prints each argument's FILETIME as a UTC date, or none when it is zero or past
 * DateTime.MaxValue.
 */
#:project ../src/MFT
#:package Serilog.Sinks.Console@6.1.1
using MFT.Other;
using Serilog;

// Check reports oversized values through Log.Logger, so this runs first.
Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
foreach (var arg in args) {
	var raw = FileTimes.Check(long.Parse(arg), $"Filetime {arg} is past DateTime.MaxValue");
	Console.WriteLine($"{arg}: {FileTimes.ToDate(raw)?.ToString("yyyy-MM-dd HH:mm:ss.fffffff 'UTC'") ?? "none"}");
}
