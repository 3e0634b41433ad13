/*
 * Sends Serilog events at or above a minimum level to App Center Crashes as tracked errors. Emit
 * flattens each event into a string dictionary: level and rendered message first, then the
 * configured extra properties, then every event property rendered to text. A later write replaces
 * an earlier one under the same key. The event's exception and the dictionary then go to
 * SendError, which subclasses can override.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AppCenter.Crashes;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace ControllerSubModule.Logger
{
	public class CrashSink : ILogEventSink
	{
		/// <summary>
		/// Verbose is the lowest level, so every event passes and no extra properties are added.
		/// </summary>
		public CrashSink(): this(null, null, LogEventLevel.Verbose)
		{
		}

		public CrashSink(ITextFormatter formatProvider, IDictionary<string, string> properties, LogEventLevel restrictedToMinimumLevel)
		{
			FormatProvider = formatProvider;
			Properties = properties;
			RestrictedToMinimumLevel = restrictedToMinimumLevel;
		}

		protected ITextFormatter FormatProvider { get; }
		protected LogEventLevel RestrictedToMinimumLevel { get; }
		protected IDictionary<string, string> Properties { get; }

		public void Emit(LogEvent logEvent)
		{
			// Compares numeric level values; with minimum Warning, Debug and Information events
			// are dropped.
			if ((int) logEvent.Level < (int) RestrictedToMinimumLevel)
			{
				return;
			}

			var properties = new Dictionary<string, string>
			{
				{"level", logEvent.Level.ToString()},
				{"message", logEvent.RenderMessage()}
			};

			if (Properties != null)
			{
				foreach (var extra in Properties)
				{
					properties[extra.Key] = extra.Value;
				}
			}

			foreach (var prop in logEvent.Properties)
			{
				using (var stringWriter = new StringWriter())
				{
					prop.Value.Render(stringWriter);
					var renderedValue = stringWriter.ToString();
					properties[prop.Key] = renderedValue;
				}
			}

			SendError(logEvent.Exception, properties);
		}

		protected virtual void SendError(Exception exception, IDictionary<string, string> properties)
		{
			Crashes.TrackError(exception, properties: properties);
		}
	}
}
