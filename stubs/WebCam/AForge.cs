// Stand-in for the AForge.NET video library (AForge.Video, AForge.Video.DirectShow) over
// DirectShow, which cannot be had here. It lists one camera which, while started, delivers a
// generated picture (a Bitmap) on its own thread, ten frames a second.
using System;
using System.Collections;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        private Bitmap m_Frame;

        public NewFrameEventArgs(Bitmap frame)
        {
            m_Frame = frame;
        }

        /// <summary>The frame; it is disposed when the handlers return.</summary>
        public Bitmap Frame
        {
            get { return m_Frame; }
        }
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }
        public string MonikerString { get; private set; }
    }

    public class FilterInfoCollection : CollectionBase
    {
        /// <summary>The devices of a category: one camera among the video inputs.</summary>
        public FilterInfoCollection(Guid category)
        {
            // Only this one made-up camera is listed, whatever is attached; the AForge collection
            // enumerates the DirectShow devices of the category.
            if (category == FilterCategory.VideoInputDevice)
                InnerList.Add(new FilterInfo("Webcam di prova", "@device:pnp:webcam-di-prova"));
        }

        public FilterInfo this[int index]
        {
            get { return (FilterInfo)InnerList[index]; }
        }
    }

    public class VideoCapabilities
    {
        public VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }

        public Size FrameSize { get; private set; }
    }

    public class VideoCaptureDevice
    {
        #region Campi

        private string m_Moniker;
        /// <summary>
        /// Every moniker gets these three fixed sizes, whereas AForge reports the modes that the
        /// device itself offers.
        /// </summary>
        private VideoCapabilities[] m_Capabilities = { new VideoCapabilities(new Size(320, 240)), new VideoCapabilities(new Size(640, 480)), new VideoCapabilities(new Size(1280, 720)) };
        private Thread m_Thread;
        private ManualResetEvent m_Stop;

        #endregion

        public VideoCaptureDevice(string deviceMoniker)
        {
            m_Moniker = deviceMoniker;
        }

        public event NewFrameEventHandler NewFrame;

        public VideoCapabilities[] VideoCapabilities
        {
            get { return m_Capabilities; }
        }

        public VideoCapabilities VideoResolution { get; set; }

        public bool IsRunning
        {
            get { return m_Thread != null && m_Thread.IsAlive; }
        }

        #region Avvio e arresto

        public void Start()
        {
            if (IsRunning)
                return;
            m_Stop = new ManualResetEvent(false);
            m_Thread = new Thread(WorkerThread);
            m_Thread.IsBackground = true;
            m_Thread.Name = m_Moniker;
            m_Thread.Start();
        }

        public void SignalToStop()
        {
            if (m_Thread != null)
                m_Stop.Set();
        }

        public void WaitForStop()
        {
            if (m_Thread != null)
            {
                m_Thread.Join();
                m_Thread = null;
            }
        }

        /// <summary>
        /// Signals and then waits here; AForge's Stop aborts the worker thread instead.
        /// </summary>
        public void Stop()
        {
            SignalToStop();
            WaitForStop();
        }

        #endregion

        /// <summary>Draws a frame every 100 ms (a face on a background that changes colour) until stopped.</summary>
        private void WorkerThread()
        {
            // Frames are drawn rather than captured, and come every 100 ms rather than at the
            // device's own rate.
            Size size = VideoResolution != null ? VideoResolution.FrameSize : m_Capabilities[0].FrameSize;
            for (int n = 0; !m_Stop.WaitOne(100); n++)
            {
                using (Bitmap frame = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.FromArgb(60, 90 + n % 60, 140));
                        g.FillEllipse(Brushes.Bisque, size.Width / 3, size.Height / 6, size.Width / 3, size.Height / 2);
                        g.FillRectangle(Brushes.SteelBlue, size.Width / 4, size.Height * 2 / 3, size.Width / 2, size.Height / 3);
                    }
                    NewFrameEventHandler handler = NewFrame;
                    if (handler != null)
                        handler(this, new NewFrameEventArgs(frame));
                }
            }
        }
    }
}
