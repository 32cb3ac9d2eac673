// Stand-in for the APDU types of the PC/SC card-reader library (namespace GS.Apdu): a card's
// answer, its data and its status word.
namespace GS.Apdu
{
    public class RespApdu
    {
        private byte[] m_Data;
        private int m_SW1SW2;

        public RespApdu(byte[] data, int sw1sw2)
        {
            m_Data = data;
            m_SW1SW2 = sw1sw2;
        }

        public byte[] Data
        {
            get { return m_Data; }
        }

        public int SW1SW2
        {
            get { return m_SW1SW2; }
        }

        /// <summary>0: the reader passed the command and the answer.</summary>
        public int ReaderStatus
        {
            get { return 0; }
        }
    }
}
