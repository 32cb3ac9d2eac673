// Stand-in for the PC/SC card-reader library over winscard.dll (namespaces GS.SCard and
// GS.SCard.Const), which cannot be had here. Its one reader holds the card whose file the
// SmartCardFile setting names: an empty setting means no reader, a missing file means no card.
using System;
using System.Configuration;
using System.IO;

namespace GS.SCard.Const
{
    public enum SCARD_DISCONNECT
    {
        Leave = 0,
        Reset = 1,
        Unpower = 2,
        Eject = 3
    }
}

namespace GS.SCard
{
    public class WinSCardException : Exception
    {
        public WinSCardException(string message) : base(message)
        {
        }
    }

    public class WinSCard
    {
        #region Lettore

        internal const string ReaderName = "Lettore smart card 0";

        private string[] m_ReaderNames;

        /// <summary>The card file of the one reader, or null when there is no reader.</summary>
        internal static string CardFile
        {
            get
            {
                string file = ConfigurationManager.AppSettings["SmartCardFile"];
                return String.IsNullOrEmpty(file) ? null : file;
            }
        }

        public string[] ReaderNames
        {
            get { return m_ReaderNames; }
        }

        public void EstablishContext()
        {
        }

        public string[] ListReaders()
        {
            if (CardFile == null)
                throw new WinSCardException("SCARD_E_NO_READERS_AVAILABLE");
            m_ReaderNames = new string[] { ReaderName };
            return m_ReaderNames;
        }

        #endregion

        #region Tessera

        /// <summary>The card is in the reader or it is not: there is nothing to wait for.</summary>
        public void WaitForCardPresent()
        {
        }

        public bool CardPresent(string reader)
        {
            return reader == ReaderName && CardFile != null && File.Exists(CardFile);
        }

        #endregion
    }
}
