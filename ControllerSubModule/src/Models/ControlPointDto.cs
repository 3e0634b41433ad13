/*
 * JSON shapes for a control point and its weekly schedule. Each ScheduleDto covers one day with
 * two periods. Each period has from and to times that go through TimeSpanConverter, and any of
 * these times may be null. ControlPointDto carries the serial, name, location, issue date,
 * optional expiry and master serial, an alarm location and its schedules. It also holds a
 * 485-protocol flag that NumberToBoolConverter turns from a JSON number into a bool.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using ControllerSubModule.JsonConverters;

namespace ControllerSubModule.Models
{
	public class ScheduleDto
	{
		[JsonPropertyName("day")]
		public DayOfWeek Day { get; set; }

		[JsonPropertyName("time_from_preiod_1")]
		[JsonConverter(typeof(TimeSpanConverter))]
		public TimeSpan? FirstPeriodFrom { get; set; }

		[JsonPropertyName("time_from_preiod_2")]
		[JsonConverter(typeof(TimeSpanConverter))]
		public TimeSpan? SecondPeriodFrom { get; set; }

		[JsonPropertyName("time_to_preiod_1")]
		[JsonConverter(typeof(TimeSpanConverter))]
		public TimeSpan? FirstPeriodTo { get; set; }

		[JsonPropertyName("time_to_preiod_2")]
		[JsonConverter(typeof(TimeSpanConverter))]
		public TimeSpan? SecondPeriodTo { get; set; }
	}
	public class ControlPointDto
	{
		[JsonPropertyName("serial")]
		public int Serial { get; set; }

		[JsonPropertyName("name")]
		public string Name { get; set; }

		[JsonPropertyName("location")]
		public string Location { get; set; }

		[JsonPropertyName("date_of_issued")]
		public DateTime DateOfIssued { get; set; }

		/// <summary>
		/// Stays null when the JSON value is null or absent.
		/// </summary>
		[JsonPropertyName("valid_due")]
		public DateTime? ValidDue { get; set; }

		[JsonPropertyName("master_serial_number")]
		public int? MasterSerialNumber { get; set; }

		[JsonPropertyName("is_protocol_485")]
		[JsonConverter(typeof(NumberToBoolConverter))]
		public bool IsProtocol485 { get; set; }

		[JsonPropertyName("alarm_location")]
		public int AlarmLocation { get; set; }

		[JsonPropertyName("schedules")]
		public IList<ScheduleDto> Schedules { get; set; }
	}
}
