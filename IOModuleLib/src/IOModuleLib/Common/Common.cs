/*
 * Holds stage box card data and has no behaviour of its own. STStageBoxCardInfo pairs an index
 * with a card type. CardIORanges carries counts fixed at construction, and StageBoxCardSlot
 * gathers one slot's type, width, range starts, labels, enabled channels and installed flag.
 */
using System;
using nsTxlaD21;

namespace IOModuleLib.Common
{
    // Data Struct
    public struct STStageBoxCardInfo
    {
        public int Index { get; set; }
        public EStageRackCardID Type { get; set; }
    }

    /// <summary>
    /// The three counts have getters only, so only the constructor sets them.
    /// InvalidOutputRangeIndex is not set there and stays null until a caller assigns it.
    /// </summary>
    public class CardIORanges
    {
        // constructor
        public CardIORanges(int nConnectionCount, int nINRange, int nOPRange)
        {
            // initialise
            m_nInputRange = nINRange;
            m_nOutputRange = nOPRange;
            m_nSupportedConn = nConnectionCount;
        }

        // member variables
        public int InputRange
        {
            get { return m_nInputRange; }
        }
        public int OutputRange
        {
            get { return m_nOutputRange; }
        }
        public int nSupportedConnectionCount
        {
            get { return m_nSupportedConn; }
        }

        private int m_nInputRange;
        private int m_nOutputRange;
        private int m_nSupportedConn;
        // Invalid output range indices
        public int [] InvalidOutputRangeIndex { get; set; }
    }

    public class StageBoxCardSlot
    {
        // Card information
        public int SlotIndex { get; set; }
        public EStageRackCardID CardType { get; set; }
        public int CardWidth { get; set; }
        public string TextBlockName { get; set; }

        /// <summary>
        /// Each range start has a matching text property. Nothing here keeps the two in step, so
        /// whoever sets one must update the other.
        /// </summary>
        public int InputRangeStart { get; set; }
        public string TextBlockInputRange { get; set; }

        public int OutputRangeStart { get; set; }
        public string TextBlockOutputRange { get; set; }

        public EEnabledChannels EnabledInputChannels { get; set; }
        public EEnabledChannels EnabledOutputChannels { get; set; }

        public bool Installed { get; set; }

    }

}
