// Stand-in for the PowerPoint automation library (Microsoft.Office.Interop.PowerPoint), which
// needs PowerPoint installed. It opens nothing and shows no window (HWND 0): the wall's calls run
// and its slide area stays empty.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideShowType
    {
        ppShowTypeSpeaker = 1
    }

    public class Application
    {
        private Presentations m_Presentations;

        public Application()
        {
            m_Presentations = new Presentations(this);
        }

        public Presentations Presentations
        {
            get { return m_Presentations; }
        }

        /// <summary>
        /// These only keep the number given, while in PowerPoint they size and place its window.
        /// </summary>
        public float Height { get; set; }
        public float Width { get; set; }
        public float Top { get; set; }
        public float Left { get; set; }

        public void Quit()
        {
        }
    }

    public class Presentations
    {
        private Application m_Application;

        internal Presentations(Application application)
        {
            m_Application = application;
        }

        public Presentation Open2007(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow, MsoTriState OpenAndRepair)
        {
            return new Presentation(m_Application);
        }
    }

    public class Presentation
    {
        private SlideShowSettings m_SlideShowSettings;

        internal Presentation(Application application)
        {
            m_SlideShowSettings = new SlideShowSettings(application);
        }

        public SlideShowSettings SlideShowSettings
        {
            get { return m_SlideShowSettings; }
        }

        /// <summary>The running slide show's window (null before Run, as with no show running).</summary>
        public SlideShowWindow SlideShowWindow
        {
            get { return m_SlideShowSettings.Window; }
        }
    }

    public class SlideShowSettings
    {
        private Application m_Application;

        internal SlideShowSettings(Application application)
        {
            m_Application = application;
        }

        internal SlideShowWindow Window { get; private set; }

        public Application Application
        {
            get { return m_Application; }
        }

        public PpSlideShowType ShowType { get; set; }

        /// <summary>
        /// Run only makes a new window object and ignores ShowType, where PowerPoint would start
        /// the slide show.
        /// </summary>
        public SlideShowWindow Run()
        {
            Window = new SlideShowWindow();
            return Window;
        }
    }

    public class SlideShowWindow
    {
        public float Height { get; set; }
        public float Width { get; set; }
        public float Top { get; set; }
        public float Left { get; set; }

        /// <summary>No window here.</summary>
        public int HWND
        {
            get { return 0; }
        }
    }
}
