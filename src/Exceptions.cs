/*
 * Defines two exception types that carry no data of their own, each with the usual message,
 * inner-exception and serialization constructors. PenControl throws DeviceNullException when an
 * action runs with no device set.
 */
using System;
using System.Runtime.Serialization;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	/// <summary>
	///  受け取ったチップUIDが既存のチップUIDと一致しない
	/// </summary>
	[ Serializable ()]
	public class DeviceChipUidCheckFailedException : Exception
	{
		public DeviceChipUidCheckFailedException ()
		{
		}

		public DeviceChipUidCheckFailedException (string message)
			: base (message)
		{
		}

		public DeviceChipUidCheckFailedException (string message, Exception innerException)
			: base (message, innerException)
		{
		}

		/// <summary>
		/// Needed with the Serializable attribute so the base fields are read back when the
		/// exception is deserialized.
		/// </summary>
		public DeviceChipUidCheckFailedException (SerializationInfo info, StreamingContext context)
			: base (info, context)
		{
		}
	}

	/// <summary>
	/// デバイスが指定されていない
	/// </summary>
	[ Serializable ()]
	public class DeviceNullException : Exception
	{
		public DeviceNullException ()
		{
		}

		public DeviceNullException (string message)
			: base (message)
		{
		}

		public DeviceNullException (string message, Exception innerException)
			: base (message, innerException)
		{
		}

		public DeviceNullException (SerializationInfo info, StreamingContext context)
		: base (info, context)
		{
		}
	}
}
