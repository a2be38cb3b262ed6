/*
 * Wraps the device accelerometer and also lets held left and right keys fake a tilt on Y. Callers
 * run Init, then AttachReadingChangedCallback, then Start. Each sensor change event lands in
 * AccelerometerReadingChanged, which copies the reading into m_lastAccelReading and forwards it to
 * the one stored callback. UpdateSimulateTilt writes the same field, so real and simulated
 * readings share the store exposed by LastAccelReading. Stop and StopAndDispose both zero that
 * reading and clear the active flag.
 */
using System;
using System.Linq;
using Microsoft.Devices.Sensors;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{
    public class AccelerometerManager
    {
        public delegate void AccelerometerReadingChangedCallback(Vector3 _reading);

        /// <summary>
        /// Only one callback is held, and each AttachReadingChangedCallback call replaces it. Until
        /// then readings are stored but not forwarded.
        /// </summary>
        AccelerometerReadingChangedCallback m_onAccelReadingChanged;
        Vector3 m_lastAccelReading;
        private bool m_isActive;

        /// <summary>
        /// Tilt rate per second of _dt. At 20 with a 0.016 s frame, Y moves 0.32 per frame, so from
        /// 0 it hits the clamp of 1 on the fourth frame (0.96, then 1.28 clamped).
        /// </summary>
        public float m_windowsTiltSimulationSpeed = 20f;
        public float m_windowsTiltSimulationClampMin = -1f;
        public float m_windowsTiltSimulationClampMax = 1f;

        /// <summary>
        /// Set only by Init and false by default, so attach and Start do nothing before Init runs.
        /// </summary>
        private bool m_isSupported;
        public bool IsSupported
        {
            get
            {
                return m_isSupported;
            }
        }

        public bool IsActive
        {
            get
            {
                // Checks platform support on every read instead of using the cached m_isSupported.
                if (!Accelerometer.IsSupported)
                {
                    return false;
                }
                return m_isActive;
            }
        }

        public Vector3 LastAccelReading
        {
            get
            {
                return m_lastAccelReading;
            }
        }

        private Accelerometer m_accelSensor;

        public void AccelerometerReadingChanged(object sender, SensorReadingEventArgs<AccelerometerReading> e)
        {
            m_lastAccelReading.X = e.SensorReading.Acceleration.X;
            m_lastAccelReading.Y = e.SensorReading.Acceleration.Y;
            m_lastAccelReading.Z = e.SensorReading.Acceleration.Z;
            // For one specific device model string, compared case-insensitively, Y is negated
            // before it is stored and forwarded. X and Z are kept as reported.
            if (Android.OS.Build.Model.Equals("A0001", StringComparison.OrdinalIgnoreCase))
            {
                m_lastAccelReading.Y = -m_lastAccelReading.Y;
            }
            if (m_onAccelReadingChanged != null)
            {
                m_onAccelReadingChanged(m_lastAccelReading);
            }
        }

        public void Init()
        {
            m_isSupported = false;
            // Reading support can itself throw, and any exception counts as unsupported.
            try
            {
                m_isSupported = Accelerometer.IsSupported;
            }
            catch (Exception e)
            {
                // accelerometer isn't present or supported
                Logger.Print("Accelerometer Init exception: " + e.Message);
                m_isSupported = false;
            }
            if (m_isSupported)
            {
                // If construction fails, m_accelSensor stays null while m_isSupported stays true.
                // Attach, Start and Stop check for null and then do nothing.
                try
                {
                    // Instantiate the new sensors
                    m_accelSensor = new Accelerometer();
                }
                catch (Exception e)
                {
                    // accelerometer isn't present or supported
                    Logger.Print("new Accelerometer exception: " + e.Message);
                }
            }
        }

        public void ResetSimulateTilt()
        {
            m_lastAccelReading = Vector3.Zero;
        }

        private void SimulateTiltLeft(float _speed, float _dt)
        {
            // Moving against the current tilt first shrinks Y by 1.8 per second so reversal is
            // quicker. At Y 0.5 and _dt 0.016, Y becomes 0.4856, then 0.1656 after the 0.32 step.
            if (m_lastAccelReading.Y > 0)
            {
                m_lastAccelReading.Y *= (1f - 1.8f * _dt);
            }
            m_lastAccelReading.Y -= _speed * _dt;
            if (m_lastAccelReading.Y < m_windowsTiltSimulationClampMin)
            {
                m_lastAccelReading.Y = m_windowsTiltSimulationClampMin;
            }
        }

        private void SimulateTiltRight(float _speed, float _dt)
        {
            if (m_lastAccelReading.Y < 0)
            {
                m_lastAccelReading.Y *= (1f - 1.8f * _dt);
            }
            m_lastAccelReading.Y += _speed * _dt;
            if (m_lastAccelReading.Y > m_windowsTiltSimulationClampMax)
            {
                m_lastAccelReading.Y = m_windowsTiltSimulationClampMax;
            }
        }

        public void UpdateSimulateTilt(float _dt)
        {
            // Left wins when both keys are held. With neither held, Y keeps its value until
            // ResetSimulateTilt or Stop zeroes it.
            if (PC_KeyState.Left_Held)
            {
                SimulateTiltLeft(m_windowsTiltSimulationSpeed, _dt);
            }
            else if (PC_KeyState.Right_Held)
            {
                SimulateTiltRight(m_windowsTiltSimulationSpeed, _dt);
            }
        }

        public void AttachReadingChangedCallback(AccelerometerReadingChangedCallback _callback)
        {
            if (m_isSupported)
            {
                if (m_accelSensor != null)
                {
                    m_onAccelReadingChanged = _callback;
                    // The handler is subscribed here, not in Start, so Start without a prior
                    // attach runs the sensor but never updates the reading.
                    m_accelSensor.CurrentValueChanged += new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(AccelerometerReadingChanged);
                }
            }
        }

        public void Start()
        {
            if (m_isSupported)
            {
                if (m_accelSensor != null)
                {
                    try
                    {
                        m_accelSensor.Start();
                        // Set only when Start returns without throwing. Every failure path leaves
                        // the manager inactive and logs the message.
                        m_isActive = true;
                    }
                    catch (AccelerometerFailedException ex1)
                    {
                        // accelerometer failed to start
                        m_isActive = false;
                        Logger.Print("accelerometer exception: " + ex1.Message);
                    }
                    catch (UnauthorizedAccessException ex2)
                    {
                        // accelerometer is disabled
                        m_isActive = false;
                        Logger.Print("accelerometer exception: " + ex2.Message);
                    }
                    catch (Exception e)
                    {
                        // accelerometer is not present/enabled
                        m_isActive = false;
                        Logger.Print("accelerometer exception: " + e.Message);
                    }
                }
            }
        }

        public void Stop()
        {
            // Because this unsubscribes, a later Start needs a new AttachReadingChangedCallback
            // before readings flow again.
            if (m_accelSensor != null)
            {
                m_accelSensor.Stop();
                // unsubscribe from events
                m_accelSensor.CurrentValueChanged -= new EventHandler<SensorReadingEventArgs<AccelerometerReading>>(AccelerometerReadingChanged);
            }
            // Zeroed even when there is no sensor, which also resets any simulated tilt.
            m_lastAccelReading = Vector3.Zero;
            m_isActive = false;
        }

        public void StopAndDispose()
        {
            if (m_accelSensor != null)
            {
                m_accelSensor.Stop();
                // Only a throwing Dispose is caught and logged. The sensor's Stop runs outside the
                // try.
                try
                {
                    m_accelSensor.Dispose();
                }
                catch (Exception e) { Logger.Print(e.Message); }
            }
            m_isActive = false;
            m_lastAccelReading = Vector3.Zero;
        }
    }
}
