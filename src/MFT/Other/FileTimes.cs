using System;
using Serilog;

namespace MFT.Other {
	internal static class FileTimes {
		// Anything past this can't be converted to a DateTime — DateTime.FromFileTimeUtc throws
		// on values beyond December 31, 9999 UTC (`DateTime.MaxValue`). Timestomped or corrupt MFT
		// records can carry values above this, so we have to filter before invoking the converter.
		private static readonly long Max = DateTime.MaxValue.ToFileTimeUtc();

		// Filetimes are Windows 100-nanosecond intervals from 1601-01-01 UTC. Some MFT records
		// have 0 for created / accessed / modified / written fields because the data hasn't been
		// filled in (or was zeroed by a wiper), and corrupt records can carry a value past
		// DateTime.MaxValue. DateTime.FromFileTimeUtc throws ArgumentOutOfRangeException on negative
		// values and on values past DateTime.MaxValue, so callers must filter first — `Check` returns 0
		// for missing or invalid values and logs the warning for those past DateTime.MaxValue.
		public static long Check(long raw, string warning) {
			switch (raw) {
				// Zero and negative values return 0 silently, without logging the warning.
				case <= 0:
					return 0;
				// Max itself still passes; only larger values are rejected.
				case var _ when raw > Max:
					Log.Warning(warning);
					return 0;
				default:
					return raw;
			}
		}

		// Convert a filetime to an offset-aware date, or null when the value is missing/invalid.
		public static DateTimeOffset? ToDate(long raw) {
			// Expects a value already passed through Check, since DateTime.FromFileTimeUtc throws
			// on anything above Max; zero maps to null.
			return raw <= 0 ? null : new DateTimeOffset(DateTime.FromFileTimeUtc(raw));
		}
	}
}
