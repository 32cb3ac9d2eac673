using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace TCS.Desk.Media
{
    /// <summary>
    /// Shows the picture of the first video-input device in a PictureBox while it records.
    /// </summary>
    public class WebCam : IDisposable
    {
        #region Campi
        private PictureBox m_Target;
        private VideoCaptureDevice m_Device;
        #endregion

        /// <summary>True while the device delivers frames.</summary>
        public bool IsRecording
        {
            get { return m_Device != null && m_Device.IsRunning; }
        }

        /// <summary>Names the box that shows the frames.</summary>
        public void InitializeWebCam(ref PictureBox target)
        {
            m_Target = target;
        }

        /// <summary>Starts the first video-input device; with none nothing happens.</summary>
        public void Start()
        {
            if (IsRecording)
                return;

            string moniker = null;
            foreach (FilterInfo device in new FilterInfoCollection(FilterCategory.VideoInputDevice))
            {
                moniker = device.MonikerString;
                break;
            }
            if (moniker == null)
                return;

            m_Device = new VideoCaptureDevice(moniker);
            // The box takes the device's smallest picture, as a capture window does (320x240).
            foreach (VideoCapabilities capability in m_Device.VideoCapabilities)
                if (m_Device.VideoResolution == null || capability.FrameSize.Width < m_Device.VideoResolution.FrameSize.Width)
                    m_Device.VideoResolution = capability;
            m_Device.NewFrame += new NewFrameEventHandler(Device_NewFrame);
            m_Device.Start();
        }

        /// <summary>Stops the device and waits for it.</summary>
        public void Stop()
        {
            if (m_Device == null)
                return;

            m_Device.NewFrame -= new NewFrameEventHandler(Device_NewFrame);
            if (m_Device.IsRunning)
            {
                m_Device.SignalToStop();
                m_Device.WaitForStop();
            }
            m_Device = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Device_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // The device reuses its frame after the handler returns, so the box gets a copy.
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            if (m_Target == null || m_Target.IsDisposed)
                return;

            if (m_Target.InvokeRequired)
                m_Target.BeginInvoke(new Action(() => m_Target.Image = frame));
            else
                m_Target.Image = frame;
        }
    }
}
