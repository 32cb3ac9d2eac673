// Stand-in for the reader class of the PC/SC card-reader library (namespace GS.PCSC). The card is
// the file the SmartCardFile setting names; its bytes are the personal-data file EF 1102 (under
// 3F00/1100) that READ BINARY returns. An empty file is a card that does not answer.
using System;
using System.Globalization;
using System.IO;
using GS.Apdu;
using GS.SCard;
using GS.SCard.Const;

namespace GS.PCSC
{
    public class PCSCReader
    {
        #region Campi

        private WinSCard m_SCard = new WinSCard();
        private string m_Reader;
        private byte[] m_Card;
        private int m_Selected;

        #endregion

        public WinSCard SCard
        {
            get { return m_SCard; }
        }

        #region Lettore

        public void Connect(string reader)
        {
            if (reader != WinSCard.ReaderName || WinSCard.CardFile == null)
                throw new WinSCardException("SCARD_E_UNKNOWN_READER");
            m_Reader = reader;
        }

        public void ActivateCard()
        {
            if (!m_SCard.CardPresent(m_Reader))
                throw new WinSCardException("SCARD_E_NO_SMARTCARD");
            byte[] card = File.ReadAllBytes(WinSCard.CardFile);
            if (card.Length == 0)
                throw new WinSCardException("SCARD_W_UNRESPONSIVE_CARD");
            m_Card = card;
            m_Selected = 0;
        }

        /// <summary>
        /// The disposition argument is ignored here; PC/SC's SCardDisconnect uses it to choose
        /// whether the card is left as it is, reset, unpowered or ejected.
        /// </summary>
        public void Disconnect(SCARD_DISCONNECT disposition)
        {
            m_Card = null;
            m_Reader = null;
        }

        #endregion

        #region APDU

        public RespApdu Exchange(string apdu, int expectedSW1SW2)
        {
            string[] parts = apdu.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                bytes[i] = Byte.Parse(parts[i], NumberStyles.HexNumber);
            return Exchange(bytes, expectedSW1SW2);
        }

        public RespApdu Exchange(byte[] apdu, int expectedSW1SW2)
        {
            if (m_Card == null)
                throw new WinSCardException("SCARD_E_NOT_READY");
            RespApdu resp = Answer(apdu);
            if (resp.SW1SW2 != expectedSW1SW2)
                throw new WinSCardException(String.Format("SW1SW2 {0:X4}, expected {1:X4}", resp.SW1SW2, expectedSW1SW2));
            return resp;
        }

        /// <summary>SELECT of 3F00, 1100, 1102 in turn, and READ BINARY of 1102.</summary>
        private RespApdu Answer(byte[] apdu)
        {
            if (apdu[1] == 0xA4)
            {
                int fid = (apdu[5] << 8) | apdu[6];
                if (fid == 0x3F00 || (fid == 0x1100 && m_Selected == 0x3F00) || (fid == 0x1102 && m_Selected == 0x1100))
                {
                    m_Selected = fid;
                    return new RespApdu(new byte[0], 0x9000);
                }
                return new RespApdu(new byte[0], 0x6A82);
            }
            if (apdu[1] == 0xB0)
            {
                if (m_Selected != 0x1102)
                    return new RespApdu(new byte[0], 0x6986);
                int offset = (apdu[2] << 8) | apdu[3];
                int le = apdu[4] == 0 ? 256 : apdu[4];
                if (offset >= m_Card.Length)
                    return new RespApdu(new byte[0], 0x6B00);
                byte[] data = new byte[Math.Min(le, m_Card.Length - offset)];
                Array.Copy(m_Card, offset, data, 0, data.Length);
                return new RespApdu(data, 0x9000);
            }
            return new RespApdu(new byte[0], 0x6D00);
        }

        #endregion
    }
}
