// Stand-in for Windows Phone's Microsoft.Devices.Sensors accelerometer: this machine has none,
// so IsSupported is false and Start fails as the phone API does without a sensor.
using System;
using System.Numerics;

namespace Microsoft.Devices.Sensors
{
	public partial class AccelerometerReading
	{
		public Vector3 Acceleration;
	}

	public partial class SensorReadingEventArgs<T> : EventArgs
	{
		public T SensorReading { get; set; }
	}

	public partial class AccelerometerFailedException : Exception
	{
		public AccelerometerFailedException(string message) : base(message) { }
	}

	public partial class Accelerometer : IDisposable
	{
		public static bool IsSupported { get { return false; } }
		public event EventHandler<SensorReadingEventArgs<AccelerometerReading>> CurrentValueChanged;
		public void Start() { throw new AccelerometerFailedException("no accelerometer on this machine"); }
		public void Stop() { }
		public void Dispose() { }
	}
}
