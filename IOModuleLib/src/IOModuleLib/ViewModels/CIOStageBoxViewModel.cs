using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using nsTxlaD21;
using IOModuleLib.Common;
using IOModuleLib.Events;

namespace IOModuleLib.ViewModels
{
    public class CIOStageBoxViewModel : INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Range text for a direction whose enabled channel count is zero. It is used for both
        /// inputs and outputs.
        /// </summary>
        const string m_strNO_ENABLED_CHN_INDI = "-----";
        /// <summary>
        /// Range text once earlier cards have used all 64 channel numbers. It is used for inputs as
        /// well as outputs.
        /// </summary>
        const string m_strNO_RANGE_LEFT_INDI = "+++++";
        const int m_nRANGE_MAXIMUM = 64;
        /// <summary>
        /// Smallest block of input numbers that a card with enabled inputs takes.
        /// </summary>
        const int m_nRANGE_GRANULARITY = 8;
        /// <summary>
        /// 0xF000 selects the input code and 0x0F00 the output code.
        /// </summary>
        const int m_nMASK_STAGEBOX_CARD_IN_CHANNELS = 0xF << 12;
        const int m_nMASK_STAGEBOX_CARD_OUT_CHANNELS = 0xF << 8;
        const int m_nMASK_STAGEBOX_CARD_TYPE = 0xFF;
        const int m_nSTAGE_BOX_SLOTS = 12;
        const int m_nDOUBLE_WIDTH_CARD_HEIGHT = 62;
        const int m_nSINGLE_WIDTH_CARD_HEIGHT = 28;
        #endregion

        #region Member variables
        readonly int m_nSlotIndex;
        private Visibility m_visStageBoxVisibility;
        int[] m_arrGridRowSpanProperty;
        int[] m_arrSlotHeight;
        CEditTextBoxViewModel m_cStageBoxName;
        CEditTextBoxViewModel m_cStageBoxDesc;
        Brush[] m_brColorsForBkGrnd;
        Brush[] m_brTextBlockColorBkGrnd;
        CIOStageBoxSlotViewModel[] m_cIOStageBoxSlot;
        static Dictionary<EStageRackCardID, CStageBoxCardInfo> m_dictstageBoxCardInfo;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CIOStageBoxViewModel(int nSlotIndex)
        {
            this.m_nSlotIndex = nSlotIndex;
            m_cIOStageBoxSlot = new CIOStageBoxSlotViewModel[m_nSTAGE_BOX_SLOTS];
            this.m_cStageBoxName = new CEditTextBoxViewModel();
            this.m_cStageBoxDesc = new CEditTextBoxViewModel();
            vRegisterEditBoxTextEvent();
            // The box stays hidden until StageBoxVisibility is set.
            this.m_visStageBoxVisibility = Visibility.Hidden;
            this.m_brColorsForBkGrnd = new Brush[4];
            this.m_brTextBlockColorBkGrnd = new Brush[m_nSTAGE_BOX_SLOTS];
            // The brushes must exist before the letter list is filled, since every letter starts
            // with the grey brush at index 0.
            vInitializeColorBackGrnds();
            vUpdateTextBlockBackGrndList();
            // The catalogue is static, so every new instance rebuilds the single table that all
            // instances read through StageBoxCardSlotInfo.
            m_dictstageBoxCardInfo = new Dictionary<EStageRackCardID, CStageBoxCardInfo>();
            CStageBoxCardInfo.vPopulateStageCardInfo(m_dictstageBoxCardInfo);
            vInitializeCardSlotGrid();
            vInstantiateStageBoxSlots();
        }
        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        public event System.EventHandler<CIOCardEventArgs> RaiseChangeCardInfo;
        public event System.EventHandler RaiseUpdateMirrors;
        #endregion

        #region Setter/Getter
        /// <summary>
        /// Property to get/set GridRowSpan value for each slot, either 1 or 2
        /// </summary>
        public int[] GridRowSpan
        {
            get { return m_arrGridRowSpanProperty; }
            // The setter stores nothing and only raises the notification. Callers change the array
            // in place and then assign it, so that bindings read the elements again.
            private set
            {
                OnPropertyChanged("GridRowSpan");
            }
        }

        /// <summary>
        /// Property to get/set TextBlock_BackGrnd
        /// </summary>
        public Brush[] TextBlock_BackGrnd
        {
            get { return m_brTextBlockColorBkGrnd; }
            // As with GridRowSpan, the assigned value is ignored. Assigning only raises the
            // notification after the array has been changed in place.
            set
            {
                OnPropertyChanged("TextBlock_BackGrnd");
            }
        }
        /// <summary>
        /// Property to get/set Stage Box Card slot Dictionary
        /// </summary>
        public static Dictionary<EStageRackCardID, CStageBoxCardInfo> StageBoxCardSlotInfo
        {
            get { return m_dictstageBoxCardInfo; }
        }

        /// <summary>
        /// Property to get/set Stage Box visibility
        /// </summary>
        public Visibility StageBoxVisibility
        {
            get { return m_visStageBoxVisibility; }
            set
            {
                m_visStageBoxVisibility = value;
                OnPropertyChanged("StageBoxVisibility");
            }
        }
        /// <summary>
        /// Property to get/set Stage Box Name i.e. SBOX1
        /// </summary>
        public CEditTextBoxViewModel StageBoxName
        {
            get { return m_cStageBoxName; } 
        }
        /// <summary>
        /// Property to get/set Stage Box Desc i.e. Stage 1 by Drums
        /// </summary>
        public CEditTextBoxViewModel StageBoxDesc
        {
            get { return m_cStageBoxDesc; }
        }

        /// <summary>
        /// Property to get/set Inividual Stage Box Slots. Maximum 12 slots
        /// </summary>
        public CIOStageBoxSlotViewModel[] StageBoxSlot
        {
            get { return m_cIOStageBoxSlot; } 
            set
            {
                m_cIOStageBoxSlot = value;
                OnPropertyChanged("StageBoxSlot");
            }
        }
        #endregion

        #region Initializers
        /// <summary>
        /// Helper method to register edit box text change
        /// </summary>
        private void vRegisterEditBoxTextEvent()
        {
            m_cStageBoxName.RaiseTextValueChangedEvent += vOnStageBoxShortNameUpdate;
            m_cStageBoxDesc.RaiseTextValueChangedEvent += vOnStageBoxCardDescUpdate;
        }

        /// <summary>
        /// Helper method to intialize stagebox slot letters
        /// </summary>
        private void vUpdateTextBlockBackGrndList()
        {
            for (int nStageBoxCount = 0; nStageBoxCount < m_nSTAGE_BOX_SLOTS; nStageBoxCount++)
            {
                m_brTextBlockColorBkGrnd[nStageBoxCount] = m_brColorsForBkGrnd[0];
            }
        }

        /// <summary>
        /// Helper method to initialize stage box cards available. Start with one and update when an event arrives
        /// </summary>
        private void vInitializeCardSlotGrid()
        {
            // Every slot starts single width, with row span 1 and the short card height.
            m_arrGridRowSpanProperty = new int[m_nSTAGE_BOX_SLOTS];
            m_arrSlotHeight = new int[m_nSTAGE_BOX_SLOTS];
            for (int nSlotCount = 0; nSlotCount < m_nSTAGE_BOX_SLOTS; nSlotCount++)
            {
                m_arrGridRowSpanProperty[nSlotCount] = 1;
                m_arrSlotHeight[nSlotCount] = m_nSINGLE_WIDTH_CARD_HEIGHT;
            }
        }

        /// <summary>
        /// Helper method to instantiate CIOStageBoxSlotVM. Includes registering event handlers
        /// </summary>
        private void vInstantiateStageBoxSlots()
        {
            char nStageBoxSlotLetter = 'A';
            for (int i = 0; i < m_nSTAGE_BOX_SLOTS;)
            {
                // Letters run from 'A' for slot 0 to 'L' for slot 11, and each slot receives its
                // array index.
                m_cIOStageBoxSlot[i] = new CIOStageBoxSlotViewModel(nStageBoxSlotLetter.ToString(), i);
                m_cIOStageBoxSlot[i].RaiseDoubleWidthCardEvent += vOnDoubleWidthCardEvent;
                i++;
                nStageBoxSlotLetter++;
            }
        }
        #endregion

        #region Helpers

       /// <summary>
       /// Helper method to convert number of enabled channels into EEnabledChannels enum which is needed by TxlaD21
       /// </summary>
       /// <param name="nChannels">Number of channels</param>
       /// <returns>EEnabledChannels enum value</returns>
        private EEnabledChannels ConvertNumberToEnabledChannels(int nChannels)
        {
            // Only multiples of 8 from 0 to 64 have their own value. Any other count, such as 12
            // or 72, maps to ChEnabled_All.
            switch(nChannels)
            {
                case 0:
                    return EEnabledChannels.ChEnabled_None;
                case 8:
                    return EEnabledChannels.ChEnabled_08;
                case 16:
                    return EEnabledChannels.ChEnabled_16;
                case 24:
                    return EEnabledChannels.ChEnabled_24;
                case 32:
                    return EEnabledChannels.ChEnabled_32;
                case 40:
                    return EEnabledChannels.ChEnabled_40;
                case 48:
                    return EEnabledChannels.ChEnabled_48;
                case 56:
                    return EEnabledChannels.ChEnabled_56;
                case 64:
                    return EEnabledChannels.ChEnabled_64;
                default:
                    return EEnabledChannels.ChEnabled_All;
            }
        }
        /// <summary>
        /// Helper method to update card height and slot grid row property over which card sits for a double width card.
        /// </summary>
        /// <param name="nSlotIndex">Position slot number</param>
        /// <param name="nCardWidth">Card width</param>
        private void vUpdateSlotGridRowProperty(int nSlotIndex, int nCardWidth,int nCardHeight)
        {
            StageBoxSlot[nSlotIndex].StageBoxCardHeight = nCardHeight;
            m_arrGridRowSpanProperty[nSlotIndex] = nCardWidth;
            GridRowSpan = m_arrGridRowSpanProperty;
        }


        /// <summary>
        /// Helper method to update Stagebox Letter background if cards with input or output channels are installed
        /// </summary>
        /// <param name="nSlotIndex">Current slot position</param>
        /// <param name="nCardWidth">Card width</param>
        private void vUpdateStageBoxSlotTextBackGroundProperty(bool bValidInputs, bool bValidOutputs, int nSlotIndex, int nCardWidth)
        {
            Brush brColor = SetStageBoxSlotLetterBackground(bValidInputs,bValidOutputs);      
            m_brTextBlockColorBkGrnd[nSlotIndex] = brColor;
            // A double-width card also covers the next slot's letter, so that letter gets the same
            // colour. The caller must keep nSlotIndex + 1 below 12.
            if (2 == nCardWidth)
                vUpdateDoubleWidthCardLetter((nSlotIndex+1), brColor);
            TextBlock_BackGrnd = m_brTextBlockColorBkGrnd;
        }

        /// <summary>
        /// Helper method to update Stagebox Letter background if a double width card is hovering over the stagebox slot position
        /// </summary>
        /// <param name="nSlotIndex">Current slot position</param>
        /// <param name="brColor">Stagebox Letter background color</param>
        void vUpdateDoubleWidthCardLetter(int nSlotIndex, Brush brColor)
        {     
           m_brTextBlockColorBkGrnd[nSlotIndex] = brColor;
        }

        /// <summary>
        /// Helper method to initialize the background colours to be used with stagebox letter depending on type of installed stagebox cards
        /// </summary>
        void vInitializeColorBackGrnds()
        { 
            m_brColorsForBkGrnd[0] = new SolidColorBrush(Color.FromRgb(63, 63, 63));
            m_brColorsForBkGrnd[1] = new SolidColorBrush(Color.FromRgb(31, 31, 127));
            m_brColorsForBkGrnd[2] = new SolidColorBrush(Color.FromRgb(127, 31, 31));
            // This diagonal gradient marks cards with both directions. It is solid blue up to a
            // quarter of the way and turns red by the far corner.
            var brush = new LinearGradientBrush();
            brush.StartPoint = new System.Windows.Point(0, 0);
            brush.EndPoint = new System.Windows.Point(1, 1);
            brush.GradientStops.Add(new GradientStop(Color.FromRgb(31, 31, 127), 0.25));
            brush.GradientStops.Add(new GradientStop(Color.FromRgb(127, 31, 31), 1.0));
            m_brColorsForBkGrnd[3] = brush;
        }

       /// <summary>
        /// Helper method to set StageBoxSlot Letter Background 

       /// </summary>
       /// <param name="bValidInputs">Bool to indiacte whether card has inputs</param>
       /// <param name="bValidOutputs">Bool to indicate whether card has outputs</param>
       /// <returns>Letter background</returns>
        private Brush SetStageBoxSlotLetterBackground(bool bValidInputs,bool bValidOutputs)
        {
            // Grey means no inputs or outputs, blue means inputs only, red means outputs only, and
            // the blue-to-red gradient means both. The indices follow vInitializeColorBackGrnds.
            if (!bValidInputs && !bValidOutputs)
            {
                return m_brColorsForBkGrnd[0];
            }
            else if (bValidInputs && !bValidOutputs)
            {
                return m_brColorsForBkGrnd[1];
            }
            else if (!bValidInputs && bValidOutputs)
            {
                return m_brColorsForBkGrnd[2];
            }
            else            
                return m_brColorsForBkGrnd[3];
        }

        /// <summary>
        /// Helper method to set StageBoxSlot Range visibility
        /// </summary>
        /// <param name="nStageBoxCardPosition">Card position</param>
        /// <param name="nInputChannels">Input channels</param>
        /// <param name="nOutputChannels">Output channels</param>
        private void vSetStageBoxSlotCardRangeVisibility(int nStageBoxCardPosition, int nInputChannels, int nOutputChannels)
        {
            // Visibility follows the catalogue channel counts, not the enabled counts. This method
            // only ever sets Visible and never hides a range.
            if(0 != nInputChannels)
                 StageBoxSlot[nStageBoxCardPosition].InputRangeVisibility = Visibility.Visible;
            if(0 != nOutputChannels)
                StageBoxSlot[nStageBoxCardPosition].OutputRangeVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Helper method to validate Stage Box card range 
        /// </summary>
        private void vValidateStageBoxCardRange(int nStageBoxCardPosition)
        {
            int nInputRangeStart = 0;
            int nInputOffset = 0;
            int nInputChannelsCount = 0;
            int nOutputRangeStart = 0;
            int nOutputChannelsCount = 0;

            // Every installed slot is renumbered on each report, because a change to one card
            // shifts the ranges of all cards after it.
            for (int nCardPosition = 0; nCardPosition < m_nSTAGE_BOX_SLOTS; nCardPosition++)
            {
                if (StageBoxSlot[nCardPosition].IsInstalled)
                {
                    // boolean to check whether input or output channels are enabled on this card
                    bool bValidInputs = false;
                    bool bValidOutputs = false;
                    //Input Range calculation
                    CStageBoxCardInfo cardInfo = StageBoxCardSlotInfo[StageBoxSlot[nCardPosition].IOStageBoxCardSlot.CardType];
                    int nEnabledInputChannels = CIOStageBoxSlotViewModel.ConvertEnabledChannelsToNumber(StageBoxSlot[nCardPosition].IOStageBoxCardSlot.EnabledInputChannels, cardInfo.InputChannels);

                    // A card with no enabled inputs shows the dash marker and does not move the
                    // input numbering on.
                    if (nEnabledInputChannels == 0)
                    {
                        StageBoxSlot[nCardPosition].InputRange = m_strNO_ENABLED_CHN_INDI;
                    }
                    else
                    {
                        // Input numbering adds up across slots A to L in order. Once earlier cards
                        // have used all 64 numbers, later cards show the overflow marker instead
                        // of a range.
                        if (nInputOffset >= m_nRANGE_MAXIMUM)
                        {
                            StageBoxSlot[nCardPosition].InputRange = m_strNO_RANGE_LEFT_INDI;
                        }
                        else
                        {
                            nInputRangeStart = nInputOffset + 1;
                            nInputChannelsCount = nInputOffset + cardInfo.InputChannels;
                            // Each card with inputs takes at least 8 numbers, even if fewer are
                            // enabled. For example, 4 enabled inputs in slot A show "1-8", then 16
                            // in slot B show "9-24".
                            if (nEnabledInputChannels >= m_nRANGE_GRANULARITY)
                                nInputOffset += nEnabledInputChannels;
                            else
                                nInputOffset += m_nRANGE_GRANULARITY;

                            if (nInputChannelsCount > m_nRANGE_MAXIMUM)
                                nInputChannelsCount = m_nRANGE_MAXIMUM;
                            // Clamping keeps the end at 64, so an offset of 56 followed by 16
                            // enabled inputs shows "57-64".
                            if (nInputOffset > m_nRANGE_MAXIMUM)
                                nInputOffset = m_nRANGE_MAXIMUM;

                            StageBoxSlot[nCardPosition].InputRangeStart = nInputRangeStart;
                            StageBoxSlot[nCardPosition].InputRange = nInputRangeStart + "-" + nInputOffset;
                            bValidInputs = true;
                        }
                    }
                    //Output Range calculation
                    int nEnabledoutputChannels = CIOStageBoxSlotViewModel.ConvertEnabledChannelsToNumber(StageBoxSlot[nCardPosition].IOStageBoxCardSlot.EnabledOutputChannels, cardInfo.OutputChannels);
                    // A card with no enabled outputs shows the dash marker and does not move the
                    // output numbering on.
                    if (nEnabledoutputChannels == 0)
                    {
                        StageBoxSlot[nCardPosition].OutputRange = m_strNO_ENABLED_CHN_INDI;
                    }
                    else
                    {
                        if (nOutputChannelsCount >= m_nRANGE_MAXIMUM)
                        {
                            StageBoxSlot[nCardPosition].OutputRange = m_strNO_RANGE_LEFT_INDI;
                        }
                        else
                        {
                            // Output numbering has no rounding to 8. For example, 4 enabled
                            // outputs in slot A show "1-4", then 8 in slot B show "5-12".
                            nOutputRangeStart = nOutputChannelsCount + 1;
                            nOutputChannelsCount += nEnabledoutputChannels;

                            if (nOutputChannelsCount > m_nRANGE_MAXIMUM)
                                nOutputChannelsCount = m_nRANGE_MAXIMUM;

                            StageBoxSlot[nCardPosition].OutputRangeStart = nOutputRangeStart;
                            StageBoxSlot[nCardPosition].OutputRange = nOutputRangeStart + "-" + nOutputChannelsCount;
                            bValidOutputs = true;
                        }
                    }
                    vUpdateStageBoxSlotTextBackGroundProperty(bValidInputs, bValidOutputs, nCardPosition, StageBoxSlot[nCardPosition].IOStageBoxCardSlot.CardWidth);
                }
            }
        }

        /// <summary>
        /// Helper method to update Stage Box card info
        /// </summary>
        /// <param name="stageRackSlot">Card info</param>
        /// <param name="eStageRackCardID">Card ID</param>
        /// <param name="eEnabledInputChannels">Enabled Input channels</param>
        /// <param name="eEnabledOutputChannels">Enabled Output channels</param>
        private void vUpdateStageBoxCardSlotInfo(ref CIOStageBoxSlotViewModel stageRackSlot, ref EStageRackCardID eStageRackCardID, ref EEnabledChannels eEnabledInputChannels, ref EEnabledChannels eEnabledOutputChannels)
        {
            stageRackSlot.IsInstalled = true;
            if(CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageRackCardID].CardWidth == 0)
                stageRackSlot.IOStageBoxCardSlot.CardWidth = 1;
            // Any catalogue width other than 1, including 0, is stored as 2.
            stageRackSlot.IOStageBoxCardSlot.CardWidth = (1 == CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageRackCardID].CardWidth) ? 1 : 2;
            // A double-width card hides the following slot and spans two grid rows at the taller
            // card height. The next index is in range because vProcessStageBoxCardInfoUpdate
            // refuses double-width cards in the last slot.
            if (2 == stageRackSlot.IOStageBoxCardSlot.CardWidth)
            {
                StageBoxSlot[(stageRackSlot.SlotIndex + 1)].StageBoxSlotVisibility = Visibility.Hidden;
                vUpdateSlotGridRowProperty(stageRackSlot.IOStageBoxCardSlot.SlotIndex,stageRackSlot.IOStageBoxCardSlot.CardWidth, m_nDOUBLE_WIDTH_CARD_HEIGHT);
            }
            stageRackSlot.CardTypeName = CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageRackCardID].CardName;
            stageRackSlot.IOStageBoxCardSlot.CardType = eStageRackCardID;
            stageRackSlot.IOStageBoxCardSlot.EnabledInputChannels = eEnabledInputChannels;
            stageRackSlot.IOStageBoxCardSlot.EnabledOutputChannels = eEnabledOutputChannels;
            stageRackSlot.StageBoxCardInfoAsTooltip(eStageRackCardID);
        }

        /// <summary>
        /// Helper method to request to change card info
        /// </summary>
        /// <param name="nStateVariable">State variable</param>
        /// <param name="strEditBoxText">Edit box text</param>
        private void vRequestChangeCardInfo(int nStateVariable, string strEditBoxText)
        {
            if (null != RaiseChangeCardInfo)
                RaiseChangeCardInfo(this, new CIOCardEventArgs(this.m_nSlotIndex, strEditBoxText, nStateVariable));

            if (null != RaiseUpdateMirrors)
                RaiseUpdateMirrors(null, null);
        }
        #endregion
        #region EventHandlers
        /// <summary>
        /// Event Handler for stage box card width greater than 1. A second card would be restricted
        /// </summary>
        /// <param name="sender">Card viewmodel</param>
        /// <param name="args">Event Args</param>
        public void vOnDoubleWidthCardEvent(object sender, System.EventArgs args)
        {
            // The sender must be a CIOStageBoxSlotViewModel, or the cast throws an
            // InvalidCastException.
            CIOStageBoxSlotViewModel cardVM = (CIOStageBoxSlotViewModel)sender;
            int nNextSlotIndex = cardVM.SlotIndex + 1;
            // The last slot has no neighbour, so IsNextSlotInstalled is left unchanged there.
            if (nNextSlotIndex < StageBoxSlot.Length)
            {
                cardVM.IsNextSlotInstalled = StageBoxSlot[nNextSlotIndex].IsInstalled;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Public method to reset Stage Box
        /// </summary>
        public void vResetStageBox()
        {
            for (int nCardPosition = 0; nCardPosition < m_nSTAGE_BOX_SLOTS; nCardPosition++)
            {
                vUpdateSlotGridRowProperty(nCardPosition,1, m_nSINGLE_WIDTH_CARD_HEIGHT);
                vUpdateStageBoxSlotTextBackGroundProperty(false,false,nCardPosition,1);
                StageBoxSlot[nCardPosition].vResetStageBoxSlot();
            }
        }
        /// <summary>
        /// Public method to update Stage Box card info
        /// </summary>
        /// <param name="args">Card info</param>
        public void vProcessStageBoxCardInfoUpdate(CUInt16ExEventArgs args)
        {
            // The low byte of Data is the card type. It must be a key in the catalogue, or the
            // report is dropped below.
            EStageRackCardID eStageRackCardID = (EStageRackCardID)(args.Data & m_nMASK_STAGEBOX_CARD_TYPE);
            EEnabledChannels eEnabledInputChannels = EEnabledChannels.ChEnabled_All;
            EEnabledChannels eEnabledOutputChannels = EEnabledChannels.ChEnabled_All;
      
            // Bits 12-15 carry the enabled-input code and bits 8-11 the enabled-output code. Each
            // 4-bit code is cast straight to EEnabledChannels. For Data 0x3205 the card type is
            // 0x05, the input code is 3 and the output code is 2.
            int nEnabledInChn = (args.Data & m_nMASK_STAGEBOX_CARD_IN_CHANNELS) >> 12;
            eEnabledInputChannels = (EEnabledChannels)nEnabledInChn;
            int nEnabledOutChn = (args.Data & m_nMASK_STAGEBOX_CARD_OUT_CHANNELS) >> 8;
            eEnabledOutputChannels = (EEnabledChannels)nEnabledOutChn;

            // ExtendedData is the slot position 0 to 11, and any other value is ignored.
            int nCardPosition = (int)args.ExtendedData;
            if (nCardPosition < 0 || nCardPosition >= m_nSTAGE_BOX_SLOTS || nCardPosition >= StageBoxSlot.Length)
                return;
            if (!StageBoxCardSlotInfo.ContainsKey(eStageRackCardID))
                return;
            // Any catalogue width other than 1 is later treated as double width, and such a card
            // also covers the next slot. It is refused in the last slot because slot index + 1
            // would be out of range.
            if (1 != StageBoxCardSlotInfo[eStageRackCardID].CardWidth && (nCardPosition + 1) >= m_nSTAGE_BOX_SLOTS)
                return;
            // For cards with an adjustable count, a None code is replaced by the code for the
            // card's full catalogue count.
            if (StageBoxCardSlotInfo[eStageRackCardID].AdjustableEnabledChannelCount)
            {
                StageBoxSlot[nCardPosition].InputChangeRangeVisibility = System.Windows.Visibility.Visible;
                if (eEnabledInputChannels == EEnabledChannels.ChEnabled_None)
                    eEnabledInputChannels = ConvertNumberToEnabledChannels(StageBoxCardSlotInfo[eStageRackCardID].InputChannels);
                StageBoxSlot[nCardPosition].OutputChangeRangeVisibility = System.Windows.Visibility.Visible;
                if (eEnabledOutputChannels == EEnabledChannels.ChEnabled_None)
                    eEnabledOutputChannels = ConvertNumberToEnabledChannels(StageBoxCardSlotInfo[eStageRackCardID].OutputChannels);
            }
            // This must run before the range pass, which reads IsInstalled, the card type and the
            // enabled channel codes stored in the slot here.
            vUpdateStageBoxCardSlotInfo(ref StageBoxSlot[nCardPosition], ref eStageRackCardID, ref eEnabledInputChannels, ref eEnabledOutputChannels);
            vSetStageBoxSlotCardRangeVisibility(nCardPosition, StageBoxCardSlotInfo[eStageRackCardID].InputChannels, StageBoxCardSlotInfo[eStageRackCardID].OutputChannels);
            vValidateStageBoxCardRange(nCardPosition);
        }
        #endregion
        /// <summary>
        /// Notifies that the property has been changed
        /// </summary>
        /// <param name="name">Name of the property</param>
        protected void OnPropertyChanged(string name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #region Event Handlers
        /// <summary>
        /// Event Handler for stage box short name update event
        /// </summary>
        /// <param name="sender">StageBox viewmodel</param>
        /// <param name="textArgs">TextChangedEvent args as a result of text changed by user</param>
        private void vOnStageBoxShortNameUpdate(object sender, CTextChangedEventArgs textArgs)
        {
            vRequestChangeCardInfo((int)VirtualSix.VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_SHORT_NAME, textArgs.Text);
        }

        /// <summary>
        /// Event Handler for stage box description update event
        /// </summary>
        /// <param name="sender">Stage Box viewmodel</param>
        /// <param name="textArgs">TextChangedEvent args as a result of text changed by user</param>
        private void vOnStageBoxCardDescUpdate(object sender, CTextChangedEventArgs textArgs)
        {
            vRequestChangeCardInfo((int)VirtualSix.VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_DESCRIPTION, textArgs.Text);
        }
        /// <summary>
        /// Event Handler for external browser launching for help on Stage box card ordering
        /// </summary>
        public void vOnStageBoxhelp()
        {
            System.Diagnostics.Process.Start("www.mixer-maker.example/helpfiles/" + "Mixer_I_O Racks_V0_4.pdf");
        }
        #endregion
    }
}
