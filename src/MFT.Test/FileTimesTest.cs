/*
 * Tests FileTimes by registering the test class itself as the Serilog sink, so every logged event
 * lands in a list and the warnings from Check can be asserted.
 */
using System;
using System.Collections.Generic;
using MFT.Other;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;

namespace MFT.Test {
	public class FileTimesTest : ILogEventSink {
		private readonly List<LogEvent> events = new();

		void ILogEventSink.Emit(LogEvent logEvent) => events.Add(logEvent);

		[Fact]
		public void CheckKeepsValidAndFiltersMissingOrTooLarge() {
			Log.Logger = new LoggerConfiguration().WriteTo.Sink(this).CreateLogger();
			var max = DateTime.MaxValue.ToFileTimeUtc();
			Assert.Equal(max, FileTimes.Check(max, "valid"));
			// Zero passes through unchanged and logs nothing, as the empty list below confirms.
			Assert.Equal(0, FileTimes.Check(0, "missing"));
			Assert.Empty(events);
			// long.MaxValue lies past DateTime.MaxValue, so Check returns zero and logs one
			// Warning.
			Assert.Equal(0, FileTimes.Check(long.MaxValue, "too large"));
			var logged = Assert.Single(events);
			Assert.Equal(LogEventLevel.Warning, logged.Level);
			Assert.Equal("too large", logged.RenderMessage());
		}

		[Fact]
		public void ToDateGivesUtcDateOrNull() {
			// This FILETIME value is the Unix epoch.
			Assert.Equal("1970-01-01T00:00:00.0000000+00:00", FileTimes.ToDate(116444736000000000)?.ToString("o"));
			Assert.Null(FileTimes.ToDate(0));
		}
	}
}
