/*
 * Models one expansion-card slot of an I/O module view: the installed card type, the slot's four
 * input and four output range check boxes, the stage-box display for MADI-type cards, and the
 * slot's context menu. User actions such as menu clicks, range clicks, double-clicks and name or
 * description edits do not change the card themselves. Instead they raise events that carry the
 * slot index, a state-variable id and its value, and most of them then raise RaiseUpdateMirrors.
 * Reported state comes back in through vEmmaCardTypeChanged, vRangeEnabled and vClearRanges, which
 * update EMMACardItem and the range view models and recompute the stage-box visuals through
 * vUpdateStageBoxConnections. Selection visuals depend on the shared
 * CIOModuleConfigViewModel.CurrentIndex, and range validity depends on the per-slot CardIOInfo
 * table built in the constructor.
 */
using IOModuleLib.Events;
using nsIOModuleDatabase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VirtualSix;
using IOModuleLib.Common;


namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// The slot index is fixed at construction and chooses both the CardIOInfo table and the range
    /// labels written by vSelectCard.
    /// </summary>
    public class CIOSlotCardViewModel : INotifyPropertyChanged
    {
        #region Propoerty
        /// <summary>
        /// Raised by vRequestAddCard with two state-variable pairs: module type set to expansion
        /// card, and the chosen card type.
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRequestAddCard;

        /// <summary>
        /// This event is triggered when the Remove card menu is clicked or when a card type for the slot is set as "None".
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRequestRemoveCard;

        /// <summary>
        /// Raised with the slot index, a text and the state variable it belongs to (short name or
        /// description).
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseChangeCardInfo;

        /// <summary>
        /// Carries range enable toggles and also the stage-box toggle, each identified only by the
        /// state-variable id in the args.
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRangeToggleEvent;

        /// <summary>
        /// Raised at the end of vSelectCard with the current slot index as both slot and value.
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRequestExpansionCardSelectionChange;

        /// <summary>
        /// Raised after most user-driven changes; vUpdateMirror passes null sender and args, while
        /// vProcessRangeClick passes this and its own args.
        /// </summary>
        public event EventHandler RaiseUpdateMirrors;

        /// <summary>
        /// Maps each card type to its range limits; validity checks index it by the installed card
        /// type, so the current type needs an entry.
        /// </summary>
        public Dictionary<EEmmaExpansionCardType, CardIORanges> CardIOInfo;

        /// <summary>
        /// Shown only while an installed MADI-type card is connected to a stage box; every other
        /// state uses m_strOTHER_EXPANSION_TOOL_TIP.
        /// </summary>
        const string m_strMADI_CARD_EXAPNSION_TOOL_TIP = "Double-click to add / remove a stage box.";
        const string m_strOTHER_EXPANSION_TOOL_TIP = "A card slot.";

        /// <summary>
        /// Full opacity for range lines of the slot that is CurrentIndex; other slots get
        /// m_nDEVICE_UNSELECTED_RANGE_OPACITY, which is also the starting value.
        /// </summary>
        private static double m_nDEVICE_SELECTED_RANGE_OPACITY = 1.0;
        private static double m_nDEVICE_UNSELECTED_RANGE_OPACITY = 0.3;

        private Visibility m_viImgStageBoxVisibility;
        private Visibility m_viSlotNumberVisibility;
        private Visibility m_viStageBoxPolylineVisibility;
        private int m_nSlotIndex;
        private bool m_bCardInstalled;
        /// <summary>
        /// One opacity per input range; vSelectCard writes the first four entries in place.
        /// </summary>
        private double[] m_nRangeInputOpacity;
        private double[] m_nRangeOutputOpacity;
        private string m_strExpansionBtnToolTip;
        private List<MenuItem> m_lsMenuItem;
        /// <summary>
        /// Index 0 is the gray stage-rack image and index 1 the green one; the double-click handler
        /// picks 1 while the stage-box polyline is visible.
        /// </summary>
        private BitmapImage[] m_imgStageBox;
        private BitmapImage m_imgStageBoxImage;
        private UIElement m_uiPlacementTarget;
        private CIOStageBoxViewModel m_cIOStageBoxItem;
        private CEMMACardItemViewModel m_cEMMACardItem;
        /// <summary>
        /// Input range view models carry RangeIndex 0 to 3 and output ones 4 to 7, so one index
        /// space matches Connection and ConvertRangeIndexToSv.
        /// </summary>
        private CIOModuleRangeViewModel[] m_arrInputRangeCollection;
        private CIOModuleRangeViewModel[] m_arrOutputRangeCollection;
        /// <summary>
        /// Connection holds one flag per range index 0 to 7; vRangeEnabled sets it and range clicks
        /// and OutConnCount read it.
        /// </summary>
        private CSlotConnectionLines m_cSlotConnectionLines;
        private SolidColorBrush m_scbCardBorderSelected;
        private SolidColorBrush m_scbCardBordeUnSelected;

        #endregion

        #region Construction
        /// <summary>
        /// viCardVisibilty only sets the initial slot-number visibility. CardIOInfo is built first
        /// because it needs only the slot index; the remaining steps create the card item, stage
        /// box, images, ranges and connection lines with nothing installed or connected.
        /// </summary>
        public CIOSlotCardViewModel(Visibility viCardVisibilty, int nSlotIndex)
        {
            m_viSlotNumberVisibility = viCardVisibilty;
            m_viImgStageBoxVisibility = Visibility.Hidden;
            m_viStageBoxPolylineVisibility = Visibility.Hidden;
            m_lsMenuItem = new List<MenuItem>();
            m_nSlotIndex = nSlotIndex;
            m_imgStageBox = new BitmapImage[2];
            StageBoxBtnStyle = CIOModuleCommonData.m_StageBoxBtnStyle;
            m_imgStageBoxImage = null;
            m_uiPlacementTarget = null;
            m_bCardInstalled = false;
            m_scbCardBorderSelected = new SolidColorBrush(Colors.Blue);
            m_scbCardBordeUnSelected = new SolidColorBrush(Colors.Black);
            ExpansionCardBorder = m_scbCardBordeUnSelected;
            m_strExpansionBtnToolTip = m_strOTHER_EXPANSION_TOOL_TIP;
            // One-based label: slot 0 shows "1", slot 1 shows "2".
            ExpansionCardText = string.Format("{0}", m_nSlotIndex + 1);
            ConfigureCardInfo();
            vInitializeEMMACardItem();
            m_cIOStageBoxItem = new CIOStageBoxViewModel(m_nSlotIndex);
            vInitializeBitmapcollection();
            vInitializeInputRange();
            vInitializeOutputRange();
            vInitializeConnectionLines();
        }

        /// <summary>
        /// Unlike vRaiseCardInfoChangeRequest, this also raises the mirror update after the change
        /// request.
        /// </summary>
        private void vRequestChangeCardInfo(int nStateVariable, string strEditBoxText)
        {
            if (RaiseChangeCardInfo != null)
            {
                RaiseChangeCardInfo(this, new CIOCardEventArgs(m_nSlotIndex, strEditBoxText, nStateVariable));
            }

            vUpdateMirror();
        }

        private void vInitializeEMMACardItem()
        {
            m_cEMMACardItem = new CEMMACardItemViewModel();
            m_cEMMACardItem.EmmaCardVisibility = Visibility.Hidden;
            m_cEMMACardItem.IsConnectedToStageBox = false;
            // Edits to the card's name or description are forwarded as change-info requests tagged
            // with the matching state variable.
            m_cEMMACardItem.CardDesc.RaiseTextValueChangedEvent += new EventHandler<CTextChangedEventArgs>(vOnEMMACardDescUpdate);
            m_cEMMACardItem.CardName.RaiseTextValueChangedEvent += new EventHandler<CTextChangedEventArgs>(vOnEMMACardNameUpdate);
        }

        private void vRaiseCardInfoChangeRequest(int nPhysDevStateVar, string strCardText)
        {
            if (RaiseChangeCardInfo != null)
            {
                RaiseChangeCardInfo(this, new CIOCardEventArgs(m_nSlotIndex, strCardText, nPhysDevStateVar));
            }
        }

        private void vOnEMMACardDescUpdate(object sender, CTextChangedEventArgs textArgs)
        {
            vRaiseCardInfoChangeRequest((int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION, textArgs.Text);
        }

        private void vOnEMMACardNameUpdate(object sender, CTextChangedEventArgs textArgs)
        {
            vRaiseCardInfoChangeRequest((int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME, textArgs.Text);
        }

        private void vRequestStageBoxConnectionToggle()
        {
            // The stage-box toggle goes through the range-toggle event, with the first stage-rack
            // state variable in place of a range one.
            vRequestRangeToggle(VirtualPhysDevStateVariables.SV_DMHX_FIRST_STAGERACK_ENUM);
        }

        /// <summary>
        /// Counts output ranges flagged connected by scanning m_nOUTPUT_RANGES entries of
        /// Connection starting at m_nFIRST_OUTPUT_RANGES.
        /// </summary>
        private int OutConnCount()
        {
            int nCount = 0;

            for (uint nOutputRange = 0; nOutputRange < CIOModuleCommonData.m_nOUTPUT_RANGES; nOutputRange++)
            {
                if (m_cSlotConnectionLines.Connection[CIOModuleCommonData.m_nFIRST_OUTPUT_RANGES + nOutputRange])
                {
                    nCount++;
                }
            }

            return nCount;
        }

        /// <summary>
        /// Range 0 to 3 map to input-enabled 1 to 4 and 4 to 7 map to output-enabled 1 to 4; for
        /// example index 6 gives OUT_RANGE_ENABLED_3. Any other index yields null.
        /// </summary>
        private static VirtualPhysDevStateVariables? ConvertRangeIndexToSv(uint nRangeIndex)
        {
            switch (nRangeIndex)
            {
                case 0: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_1;
                case 1: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_2;
                case 2: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_3;
                case 3: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_IN_RANGE_ENABLED_4;
                case 4: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_1;
                case 5: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_2;
                case 6: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_3;
                case 7: return VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_OUT_RANGE_ENABLED_4;
                default: return null;
            }
        }

        private void vRequestRangeToggle(VirtualPhysDevStateVariables sv)
        {
            RaiseRangeToggleEvent(this, new CIOCardEventArgs(m_nSlotIndex, (int)sv, 0, 0));
        }

        private void vRequestExpansionCardSelectionChange(int nSlotIndex)
        {
            if (RaiseRequestExpansionCardSelectionChange != null)
            {
                // The same index is sent as the slot and as the value of the SET_CURRENT state
                // variable.
                RaiseRequestExpansionCardSelectionChange(this, new CIOCardEventArgs(nSlotIndex, (int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SET_CURRENT, (UInt16)nSlotIndex, 0));
            }
        }

        private void vInitializeConnectionLines()
        {
            m_cSlotConnectionLines = new CSlotConnectionLines();
            // Eight entries, one per range index: four inputs then four outputs. Lines start
            // hidden and Connection starts all false from the array default.
            m_cSlotConnectionLines.ConnectionLines = new Visibility[8];
            m_cSlotConnectionLines.Connection = new Boolean[8];

            for (int nIndex = 0; nIndex < 8; nIndex++)
            {
                m_cSlotConnectionLines.ConnectionLines[nIndex] = Visibility.Hidden;
            }
        }

        private void vInitializeInputRange()
        {
            m_arrInputRangeCollection = new CIOModuleRangeViewModel[CIOModuleCommonData.m_nINPUT_RANGES];
            m_nRangeInputOpacity = new double[CIOModuleCommonData.m_nINPUT_RANGES];

            for (int nIndex = 0; nIndex < CIOModuleCommonData.m_nINPUT_RANGES; nIndex++)
            {
                m_arrInputRangeCollection[nIndex] = new CIOModuleRangeViewModel(nIndex, false, false);
                m_nRangeInputOpacity[nIndex] = m_nDEVICE_UNSELECTED_RANGE_OPACITY;
            }
        }

        private void vInitializeOutputRange()
        {
            m_arrOutputRangeCollection = new CIOModuleRangeViewModel[CIOModuleCommonData.m_nOUTPUT_RANGES];
            m_nRangeOutputOpacity = new double[CIOModuleCommonData.m_nOUTPUT_RANGES];

            for (int nIndex = 0; nIndex < CIOModuleCommonData.m_nOUTPUT_RANGES; nIndex++)
            {
                // Offset by 4 so output RangeIndex values continue after the inputs.
                m_arrOutputRangeCollection[nIndex] = new CIOModuleRangeViewModel(nIndex + 4, false, false);
                m_nRangeOutputOpacity[nIndex] = m_nDEVICE_UNSELECTED_RANGE_OPACITY;
            }
        }

        private void vInitializeBitmapcollection()
        {
            // Resource URIs inside the library assembly; BeginInit and EndInit bracket the
            // UriSource assignment so the image loads from it.
            m_imgStageBox[0] = new BitmapImage();
            m_imgStageBox[0].BeginInit();
            m_imgStageBox[0].UriSource = new Uri("/IOModuleLib;component/Images/Stagerack_Gray.png", UriKind.Relative);
            m_imgStageBox[0].EndInit();

            m_imgStageBox[1] = new BitmapImage();
            m_imgStageBox[1].BeginInit();
            m_imgStageBox[1].UriSource = new Uri("/IOModuleLib;component/Images/Stagerack_Green.png", UriKind.Relative);
            m_imgStageBox[1].EndInit();
        }

        private void vSetContextMenuItem(object sender)
        {
            int i = 0; // item counter

            // Snapshot of the installed state, so the enabled flags below match the card at the
            // moment the menu opens.
            IsCardInstalled = EMMACardItem.IsInstalled;

            // Remove is enabled only with a card installed and every add item only with the slot
            // empty, so an installed card leaves just Remove clickable.
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_NO_EXPANSION_CARD), CIOModuleCommonData.m_str_MENU_REMOVE_CARD, IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_MADI_EXPANSION_CARD), "Add MADI IN/OUT Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD), "Add 4 CH AES Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD), "Add 8 CH AES/EBU XLR Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD), "Add AVIOM OUT Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD), "Add COBRANET IN/OUT Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD), "Add MULTI DIGITAL IN/OUT CARD", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD), "Add BLU LINK Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD), "Add DANTE Card", !IsCardInstalled);
            vAddExpansionSlotContextMenuItem(i++, ConvTypeToStr(m_nSlotIndex, EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD), "Add MADI/USB Combo Card", !IsCardInstalled);
        }

        private void vAddExpansionSlotContextMenuItem(int nMenuItemIndex, string strMenuItemTag, string strMenuItemHeader, bool bEnabled)
        {
            MenuItem cMenuItem = new MenuItem();
            cMenuItem.Header = strMenuItemHeader;
            // The tag encodes slot and card type for vOnMenuItem_Click to parse back.
            cMenuItem.Tag = strMenuItemTag;
            cMenuItem.IsEnabled = bEnabled;
            cMenuItem.Click += vOnMenuItem_Click;
            CardMenuItem.Add(cMenuItem);
        }

        private string ConvTypeToStr(int nSlotIndex, EEmmaExpansionCardType eCardType)
        {
            // Concatenates the slot index and the numeric card type, e.g. slot 0 with type value
            // 12 gives "012", which the click handler splits into slot 0 and type 12; this round
            // trip depends on the slot index being one digit.
            return nSlotIndex.ToString() + ((UInt32)eCardType).ToString();
        }

        private void vRequestAddCard(EEmmaExpansionCardType eCardType)
        {
            // Sets the module type to expansion card and the card type to the chosen one in a
            // single request, tagged with the editing-surface tag name.
            RaiseRequestAddCard(this, new CIOCardEventArgs(m_nSlotIndex, CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, (int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_MODULE_TYPE, (int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_CARD_TYPE, (UInt16)EIOModuleType.E_EMMA_EXPANSION_CARD, (UInt16)eCardType));
            // A newly added card starts with an empty short name and description; each of these
            // two calls also raises a mirror update.
            vRequestChangeCardInfo((int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_SHORT_NAME, string.Empty);
            vRequestChangeCardInfo((int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_DESCRIPTION, string.Empty);
        }

        private void vRequestRemoveCard()
        {
            // Local state is switched to no card right after raising the request, and
            // vUpdateSelection then refreshes selection visuals and mirrors.
            RaiseRequestRemoveCard(this, new CIOCardEventArgs(m_nSlotIndex, (int)VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_PHYS_DEV_EXPANSION_CARD_TYPE, (UInt16)EEmmaExpansionCardType.E_NO_EXPANSION_CARD, 0));
            vEmmaCardTypeChanged(EEmmaExpansionCardType.E_NO_EXPANSION_CARD);
            vUpdateSelection();
        }

        private void RequestResetCardName(int slotIndex)
        {
            RaiseChangeCardInfo(this, null);
        }

        private void vUpdateExpansionBtn()
        {
            // MADI and MADI/USB combo are the stage-box types. The stage-box image shows for any
            // installed such card, while the hidden slot number, visible polyline and stage-box
            // tooltip also need IsConnectedToStageBox.
            ImgStageBoxVisibility = ((EMMACardItem.IsInstalled && ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType)))) ? Visibility.Visible : Visibility.Hidden;
            SlotNumberVisibility = ((EMMACardItem.IsInstalled && (((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType)) && EMMACardItem.IsConnectedToStageBox))) ? Visibility.Hidden : Visibility.Visible;
            StageBoxPolylineVisibility = ((EMMACardItem.IsInstalled && (((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType)) && EMMACardItem.IsConnectedToStageBox))) ? Visibility.Visible : Visibility.Hidden;
            ExpansionBtnToolTip = ((EMMACardItem.IsInstalled && (((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType)) && EMMACardItem.IsConnectedToStageBox))) ? m_strMADI_CARD_EXAPNSION_TOOL_TIP : m_strOTHER_EXPANSION_TOOL_TIP;
        }

        private void vSetStageBoxVisibility(bool bVisible)
        {
            // Writes straight into the shared stage-box view model that StageBoxInstance returns.
            StageBoxInstance.StageBoxVisibility = bVisible ? Visibility.Visible : Visibility.Hidden;
        }

        private void vUpdateMirror()
        {
            if (RaiseUpdateMirrors != null)
            {
                RaiseUpdateMirrors(null, null);
            }
        }

        private void vUpdateRangesAndConnections()
        {
            // Range check boxes are clickable only while a card is installed; their checked state
            // is left alone here.
            foreach (CIOModuleRangeViewModel cRange in InputRange)
            {
                cRange.RangeEnabled = EMMACardItem.IsInstalled;
            }

            foreach (CIOModuleRangeViewModel cRange in OutputRange)
            {
                cRange.RangeEnabled = EMMACardItem.IsInstalled;
            }

            vUpdateStageBoxConnections();
        }

        private void vSetStageBoxConnection(bool bConnect)
        {
            // Sets the flag first so the visuals recomputed next reflect it.
            EMMACardItem.IsConnectedToStageBox = bConnect;
            vUpdateStageBoxConnections();
        }

        private bool IsValidInputRange()
        {
            bool bIsValid = true;

            // Invalid when the card type's InputRange is 0, as for the AVIOM card.
            if (CardIOInfo[EMMACardItem.CardType].InputRange == 0)
            {
                bIsValid = false;
            }
            return bIsValid;
        }

        /// <summary>
        /// nSelectedRangeIndex is the position in OutputRange, 0 to 3.
        /// </summary>
        private bool IsValidOutputRange(int nSelectedRangeIndex)
        {
            bool bIsValid = false;
            bool bRangeChecked = OutputRange[nSelectedRangeIndex].RangeChecked;

            #region outConnection is 0
            // With no output connected, any click passes while slot 0 is current; other current
            // slots go through CheckForInvalidRanges.
            if (0 == OutConnCount())
            {
                if (CIOModuleConfigViewModel.CurrentIndex != 0)
                {
                    bIsValid = CheckForInvalidRanges(nSelectedRangeIndex);
                }
                else
                {
                    bIsValid = true;
                }
            }
            #endregion
            #region OutConnection Count is less than the supported connection count
            else if ((OutConnCount() < CardIOInfo[EMMACardItem.CardType].nSupportedConnectionCount) && !IsInvalideOutputRangeSelected())
            {
                // Reached when some outputs are connected, fewer than nSupportedConnectionCount,
                // and none of the card's invalid output ranges is checked.
                bIsValid = true;
            }
            #endregion
            #region OutConnCount reached the supported connection count
            else
            {
                // At the connection limit, or with an invalid range checked, the click passes only
                // when the clicked range's RangeChecked is false.
                bIsValid = !bRangeChecked;
            }
            #endregion

            return bIsValid;
        }

        /// <summary>
        /// Only CurrentIndex 1 has rules here; every other value returns true.
        /// </summary>
        private bool CheckForInvalidRanges(int nSelectedRangeIndex)
        {
            bool bIsValid = true;

            //When 2nd slot is selected.
            switch (CIOModuleConfigViewModel.CurrentIndex)
            {
                case 1:
                    {
                        if (CardIOInfo != null)
                        {
                            // With AVIOM's invalid list {2, 3}, any output other than 3 passes;
                            // range 3 passes only if neither range 2 nor 3 is checked.
                            if (EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD == EMMACardItem.CardType && nSelectedRangeIndex != CardIOInfo[EMMACardItem.CardType].InvalidOutputRangeIndex[1])
                            {
                                bIsValid = true;
                            }
                            else
                            {
                                bIsValid = !IsInvalideOutputRangeSelected();
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        break;
                    }
                case 3:
                    {
                        break;
                    }
            }
            return bIsValid;
        }

        /// <summary>
        /// True when any output range listed for the current card type is checked; for a type
        /// without a list it is false. For example, with COBRANET's list {3} it is true only while
        /// OutputRange[3] is checked.
        /// </summary>
        private bool IsInvalideOutputRangeSelected()
        {
            if (CardIOInfo[EMMACardItem.CardType].InvalidOutputRangeIndex != null)
            {
                for (int nArrayIndex = 0; nArrayIndex < CardIOInfo[EMMACardItem.CardType].InvalidOutputRangeIndex.Length; nArrayIndex++)
                {
                    if (OutputRange[CardIOInfo[EMMACardItem.CardType].InvalidOutputRangeIndex[nArrayIndex]].RangeChecked)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only slots 0 and 1 get entries; any other slot index leaves the table empty.
        /// </summary>
        private void ConfigureCardInfo()
        {
            CardIOInfo = new Dictionary<EEmmaExpansionCardType, CardIORanges>();
            switch (m_nSlotIndex)
            {
                case 0:
                    {
                        vConfigureSlot0EMMACardInfo();
                        break;
                    }
                case 1:
                    {
                        vConfigureSlot1EMMACardInfo();
                        break;
                    }
            }
        }

        /// <summary>
        /// Slot 0 table. Only the AVIOM, COBRANET and BLU LINK cards get invalid output lists here,
        /// while the AES and 64-channel cards have none.
        /// </summary>
        private void vConfigureSlot0EMMACardInfo()
        {
            //AVIOM CARD
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD] = new CardIORanges(2, 0, 16);
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex = new int[2];
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 2;
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex[1] = 3;

            //4 CHANNEL AES
            CardIOInfo[EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD] = new CardIORanges(1, 8, 8);

            //8 CHANNEL AES8 EBU ARTIST
            CardIOInfo[EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD] = new CardIORanges(1, 8, 8);

            //COBRA NET CARD
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD] = new CardIORanges(3, 32, 32);
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //BLU LINK CARD ( MULTI channel card)
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD] = new CardIORanges(3, 32, 32);
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //MADI_EXPANSION (STAGE BOX)
            CardIOInfo[EEmmaExpansionCardType.E_MADI_EXPANSION_CARD] = new CardIORanges(4, 64, 64);

            //MULTI DIGITAL EXPANSION CARD
            CardIOInfo[EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD] = new CardIORanges(4, 64, 64);

            //DANTE Expansion Card
            CardIOInfo[EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD] = new CardIORanges(4, 64, 64);

            //MADI_USB_COMBO_EXPANSION_CARD (STAGE BOX)
            CardIOInfo[EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD] = new CardIORanges(4, 64, 64);
        }

        /// <summary>
        /// Slot 1 table. Every card type gets an invalid output list, output range 3 for all and
        /// ranges 2 and 3 for AVIOM, and the 64-channel cards use 3 rather than 4 as their first
        /// constructor value.
        /// </summary>
        private void vConfigureSlot1EMMACardInfo()
        {
            //AVIOM CARD
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD] = new CardIORanges(2, 0, 16);
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex = new int[2];
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 2;
            CardIOInfo[EEmmaExpansionCardType.E_AVIOM_EXPANSION_CARD].InvalidOutputRangeIndex[1] = 3;

            //4 CHANNEL AES
            CardIOInfo[EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD] = new CardIORanges(1, 8, 8);
            CardIOInfo[EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_AES4_EBU_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //8 CHANNEL AES8 EBU ARTIST
            CardIOInfo[EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD] = new CardIORanges(1, 8, 8);
            CardIOInfo[EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_AES8_EBU_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //COBRA NET CARD
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD] = new CardIORanges(3, 32, 32);
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_COBRANET_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //BLU LINK CARD ( MULTI channel card)
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD] = new CardIORanges(3, 32, 32);
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_BLUX_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //MADI_EXPANSION (STAGE BOX)
            CardIOInfo[EEmmaExpansionCardType.E_MADI_EXPANSION_CARD] = new CardIORanges(3, 64, 64);
            CardIOInfo[EEmmaExpansionCardType.E_MADI_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_MADI_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //MULTI DIGITAL EXPANSION CARD
            CardIOInfo[EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD] = new CardIORanges(3, 64, 64);
            CardIOInfo[EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_MULTI_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //DANTE Expansion Card
            CardIOInfo[EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD] = new CardIORanges(3, 64, 64);
            CardIOInfo[EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_DANTE_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;

            //MADI_USB_COMBO_EXPANSION_CARD (STAGE BOX)
            CardIOInfo[EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD] = new CardIORanges(3, 64, 64);
            CardIOInfo[EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD].InvalidOutputRangeIndex = new int[1];
            CardIOInfo[EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD].InvalidOutputRangeIndex[0] = 3;
        }

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property; it does nothing while there are no
        /// subscribers.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Public Methods

        public void vAddUSBComboCard()
        {
            // Goes through the same request path as choosing the combo card from the context menu.
            vRequestAddCard(EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD);
        }
        /// <summary>
        /// Update StageBox Connections. 
        /// </summary>
        public void vUpdateStageBoxConnections()
        {
            // Button visuals are recomputed first from the current card type and connection flag.
            vUpdateExpansionBtn();

            if (EMMACardItem.IsInstalled)
            {
                if ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType))
                {
                    // An installed MADI-type card resets the stage-box view model on every update.
                    StageBoxInstance.vResetStageBox();
                }
            }
            // Only the slot that is CurrentIndex changes the stage-box panel; other slots leave it
            // as it is.
            if (CIOModuleConfigViewModel.CurrentIndex == m_nSlotIndex)
            {
                vSetStageBoxVisibility(EMMACardItem.IsInstalled && ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType)) && EMMACardItem.IsConnectedToStageBox);
            }
        }

        public void vProcessRangeClick(Object sender, EventArgs args)
        {
            bool bIsValid = false;
            bool bRangeUpdated = false;
            // The sender must be a range view model: RangeIndex 0 to 3 is an input, 4 to 7 an
            // output.
            CIOModuleRangeViewModel cRangeObj = (CIOModuleRangeViewModel)sender;

            VirtualPhysDevStateVariables? sv = ConvertRangeIndexToSv((uint)cRangeObj.RangeIndex);

            //To check for valid Input Range selection
            if (0 <= cRangeObj.RangeIndex && 3 >= cRangeObj.RangeIndex)
            {
                bIsValid = IsValidInputRange();
            }
            //To check for valid Output Range Selection
            else
            {
                // RangeIndex % 4 turns an output index into its OutputRange position, e.g. 5
                // becomes 1.
                bIsValid = IsValidOutputRange(cRangeObj.RangeIndex % 4);
            }
            if (bIsValid)
            {
                // Both branches request the toggle and mark the range updated; the first one skips
                // the request only when the index has no state variable.
                if (!m_cSlotConnectionLines.Connection[cRangeObj.RangeIndex] && CIOModuleConfigViewModel.CurrentIndex == m_nSlotIndex)
                {
                    if (sv.HasValue)
                    {
                        vRequestRangeToggle(sv.Value);
                    }
                    bRangeUpdated = true;
                }
                else
                {
                    vRequestRangeToggle(sv.Value);
                    bRangeUpdated = true;
                }

                if (bRangeUpdated)
                {
                    RaiseUpdateMirrors(this, args);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Invalid IO Range is selected", "Notification", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                // bIsValid is false in this branch, so clearing the connection flag and unchecking
                // the box reverts the rejected click.
                m_cSlotConnectionLines.Connection[cRangeObj.RangeIndex] = bIsValid;
                if (4 <= cRangeObj.RangeIndex)
                {
                    OutputRange[cRangeObj.RangeIndex % 4].RangeChecked = bIsValid;
                }
                else
                {
                    InputRange[cRangeObj.RangeIndex].RangeChecked = bIsValid;
                }
            }
        }

        /// <summary>
        /// Range labels are fixed per slot: slot 1 covers the same widths as slot 0 shifted by 64
        /// channels. Other slots keep whatever labels they have.
        /// </summary>
        public void vSelectCard()
        {
            // Set Slot Specific Names
            if (m_nSlotIndex == 0)
            {
                InputRange[0].RangeText = "01 - 08";
                InputRange[1].RangeText = "09 - 16";
                InputRange[2].RangeText = "17 - 32";
                InputRange[3].RangeText = "33 - 64";
                OutputRange[0].RangeText = "01 - 08";
                OutputRange[1].RangeText = "09 - 16";
                OutputRange[2].RangeText = "17 - 32";
                OutputRange[3].RangeText = "33 - 64";
            }
            else if (m_nSlotIndex == 1)
            {
                InputRange[0].RangeText = "65 - 72";
                InputRange[1].RangeText = "73 - 80";
                InputRange[2].RangeText = "81 - 96";
                InputRange[3].RangeText = "97 - 128";
                OutputRange[0].RangeText = "65 - 72";
                OutputRange[1].RangeText = "73 - 80";
                OutputRange[2].RangeText = "81 - 96";
                OutputRange[3].RangeText = "97 - 128";
            }

            // ExpansionCardBorder is an auto property that raises no notification, so the change
            // is announced explicitly on the next line.
            ExpansionCardBorder = (m_nSlotIndex == CIOModuleConfigViewModel.CurrentIndex) ? m_scbCardBorderSelected : m_scbCardBordeUnSelected;
            OnPropertyChanged("ExpansionCardBorder");

            EMMACardItem.IsSelected = ((m_nSlotIndex == CIOModuleConfigViewModel.CurrentIndex));

            vUpdateRangesAndConnections();

            // Updates the first four entries of each opacity array in place; no property change is
            // raised for them.
            for (int nArrayIndex = 0; nArrayIndex < 4; nArrayIndex++)
            {
                if (EMMACardItem.IsSelected)
                {
                    InputPolyLineOpacity[nArrayIndex] = m_nDEVICE_SELECTED_RANGE_OPACITY;
                    OutputPolyLineOpacity[nArrayIndex] = m_nDEVICE_SELECTED_RANGE_OPACITY;
                }
                else
                {
                    InputPolyLineOpacity[nArrayIndex] = m_nDEVICE_UNSELECTED_RANGE_OPACITY;
                    OutputPolyLineOpacity[nArrayIndex] = m_nDEVICE_UNSELECTED_RANGE_OPACITY;
                }
            }
            // Sends the current selection, not this slot's own index.
            vRequestExpansionCardSelectionChange(CIOModuleConfigViewModel.CurrentIndex);
        }

        public void vUpdateSelection()
        {
            // Refreshes the selection visuals first, then raises the mirror update.
            vSelectCard();
            vUpdateMirror();
        }

        /// <summary>
        /// Resets the slot to empty locally without raising any request event.
        /// </summary>
        public void vClearRanges()
        {
            EMMACardItem.EmmaCardVisibility = Visibility.Hidden;
            EMMACardItem.IsInstalled = false;
            EMMACardItem.CardType = EEmmaExpansionCardType.E_NO_EXPANSION_CARD;
            // Runs after the card type is cleared so the stage-box visuals see an empty slot.
            vUpdateStageBoxConnections();

            // All eight connection flags and every range check box are cleared and disabled.
            for (int nArrayIndex = 0; nArrayIndex < 8; nArrayIndex++)
            {
                m_cSlotConnectionLines.Connection[nArrayIndex] = false;
            }
            foreach (CIOModuleRangeViewModel cRange in InputRange)
            {
                cRange.RangeChecked = false;
                cRange.RangeEnabled = false;
            }

            foreach (CIOModuleRangeViewModel cRange in OutputRange)
            {
                cRange.RangeChecked = false;
                cRange.RangeEnabled = false;
            }

            vSetStageBoxVisibility(false);
        }

        /// <summary>
        /// Applies a reported range state. nRangeIndex must be below 8, the length of Connection,
        /// and the matching check box is always enabled, whatever bEnableState is.
        /// </summary>
        public void vRangeEnabled(int nSlotIndex, uint nRangeIndex, bool bEnableState)
        {
            m_cSlotConnectionLines.Connection[nRangeIndex] = bEnableState;

            if (0 <= nRangeIndex && nRangeIndex <= 3)
            {
                foreach (CIOModuleRangeViewModel cRange in InputRange)
                {
                    if (nRangeIndex == cRange.RangeIndex)
                    {
                        cRange.RangeEnabled = true;
                        cRange.RangeChecked = bEnableState;
                        break;
                    }
                }
            }

            if (4 <= nRangeIndex && nRangeIndex <= 7)
            {
                foreach (CIOModuleRangeViewModel cRange in OutputRange)
                {
                    if (nRangeIndex == cRange.RangeIndex)
                    {
                        cRange.RangeChecked = bEnableState;
                        cRange.RangeEnabled = true;
                        break;
                    }
                }
            }
        }

        public void vEmmaCardTypeChanged(EEmmaExpansionCardType emmaExpansionCardType)
        {
            // A value of 0 or E_NO_EXPANSION_CARD counts as not installed.
            EMMACardItem.IsInstalled = ((emmaExpansionCardType != 0) && (emmaExpansionCardType != EEmmaExpansionCardType.E_NO_EXPANSION_CARD));
            EMMACardItem.CardType = emmaExpansionCardType;
            EMMACardItem.EmmaCardVisibility = EMMACardItem.IsInstalled ? Visibility.Visible : Visibility.Hidden;

            // A type change turns a green (connected) stage-box image back to the disconnected
            // look: the polyline is hidden and MADI types get the gray image.
            if (m_imgStageBox[1] == imageStageBox)
            {
                StageBoxPolylineVisibility = Visibility.Hidden;
            }
            if ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType))
            {
                imageStageBox = m_imgStageBox[0];
            }

            if (!EMMACardItem.IsInstalled)
            {
                // An empty slot also drops its stage-box connection flag.
                vSetStageBoxConnection(false);
            }

            vUpdateRangesAndConnections();
        }
        public void vEmmaCardTypeChanged(EIOModuleType eModuleType)
        {
            // This overload decides installation by module type alone and leaves CardType
            // unchanged.
            EMMACardItem.IsInstalled = (eModuleType == EIOModuleType.E_EMMA_EXPANSION_CARD);
            EMMACardItem.ModuleType = eModuleType;
            EMMACardItem.EmmaCardVisibility = EMMACardItem.IsInstalled ? Visibility.Visible : Visibility.Hidden;
            vUpdateRangesAndConnections();
        }

        #endregion

        #region Event handlers

        #region Context Menu Click Event
        /// <summary>
        /// Parses the tag built by ConvTypeToStr: the first character is the slot and the rest is
        /// the card type value. Non-string tags and slots at or above CardSlots are ignored.
        /// </summary>
        public void vOnMenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MenuItem cMenuItem = sender as MenuItem;
            if (cMenuItem.Tag is string)
            {
                int nSlotIndex = Convert.ToInt32(((string)cMenuItem.Tag).Substring(0, 1));

                if (nSlotIndex < CIOModuleConfigViewModel.CardSlots)
                {
                    string szCardType = ((string)cMenuItem.Tag).Substring(1);
                    uint unCardType = Convert.ToUInt32(szCardType);
                    EEmmaExpansionCardType eCardType = (EEmmaExpansionCardType)unCardType;
                    switch (eCardType)
                    {
                        // An invalid card type from the tag does nothing.
                        case EEmmaExpansionCardType.E_INVALID_EXPANSION_CARD: break;
                        case EEmmaExpansionCardType.E_NO_EXPANSION_CARD: vRequestRemoveCard(); break;

                        default: vRequestAddCard(eCardType); break;
                    }
                }
            }
        }

        /// <summary>
        /// A new list is built each time so items do not pile up and the bound menu takes up the
        /// rebuilt items. The items are rebuilt to pick up the current installed state.
        /// </summary>
        public void vOnContextMenuOpened(object sender)
        {
            // The element the menu opened on is published so the menu can be placed against it.
            ContextPlacementTarget = (UIElement)sender;

            CardMenuItem = new List<MenuItem>();
            vSetContextMenuItem(sender);
            OnPropertyChanged("CardMenuItem");
        }

        #endregion

        #region Other Command Event Methods

        /// <summary>
        /// Double-click acts only for MADI-type cards: it selects the slot, requests the stage-box
        /// toggle and mirrors, and then flips the local visuals.
        /// </summary>
        public void vOnBtnExpansionSlotDoubleClick()
        {
            if ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType))
            {
                vSelectCard();
                vRequestStageBoxConnectionToggle();
                vUpdateMirror();

                //To Turn stagebox visibility of when double_click is done on only MADI slot
                if ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType))
                {
                    if (Visibility.Visible == ImgStageBoxVisibility)
                    {
                        // Flips the polyline and picks the matching image: hidden gives the gray
                        // image at index 0, visible gives the green one at index 1.
                        StageBoxPolylineVisibility = (Visibility.Hidden == StageBoxPolylineVisibility) ? Visibility.Visible : Visibility.Hidden;
                        int nIndex = (Visibility.Hidden == StageBoxPolylineVisibility) ? 0 : 1;
                        imageStageBox = m_imgStageBox[nIndex];
                        m_cEMMACardItem.IsConnectedToStageBox = m_cEMMACardItem.IsConnectedToStageBox;
                    }
                }
            }
        }

        //To change selected card slot on button click
        public void vOnBtnExpansionSlotClick()
        {
            // A single click changes the selected slot only when a MADI-type card is installed.
            if ((EEmmaExpansionCardType.E_MADI_EXPANSION_CARD == EMMACardItem.CardType) || (EEmmaExpansionCardType.E_MADI_USB_COMBO_EXPANSION_CARD == EMMACardItem.CardType))
            {
                vSelectCard();
                vUpdateMirror();
            }
        }
        #endregion

        #endregion
        #region Get Set Properties

        public string ExpansionBtnToolTip
        {
            get { return m_strExpansionBtnToolTip; }
            private set
            {
                m_strExpansionBtnToolTip = value;
                OnPropertyChanged("ExpansionBtnToolTip");
            }
        }

        /// <summary>
        /// Set once in the constructor; it raises no change notification.
        /// </summary>
        public string ExpansionCardText { get; private set; }

        /// <summary>
        /// Taken from CIOModuleCommonData when the slot is built.
        /// </summary>
        public Style StageBoxBtnStyle { get; private set; }

        public SolidColorBrush ExpansionCardBorder { get; private set; }

        /// <summary>
        /// Exposes the connection-lines array itself, so element writes are shared; the setter
        /// replaces the whole array.
        /// </summary>
        public Visibility[] ConnectionLineVisi
        {
            get
            {
                return m_cSlotConnectionLines.ConnectionLines;
            }
            set
            {
                m_cSlotConnectionLines.ConnectionLines = value;
            }
        }

        public CIOStageBoxViewModel StageBoxInstance
        {
            get
            {
                return m_cIOStageBoxItem;
            }
        }
        /// <summary>
        /// Returns the live array; the same objects stay in place for the life of the slot.
        /// </summary>
        public CIOModuleRangeViewModel[] InputRange
        {
            get { return m_arrInputRangeCollection; }
        }

        public CIOModuleRangeViewModel[] OutputRange
        {
            get { return m_arrOutputRangeCollection; }
        }

        public Visibility SlotNumberVisibility
        {
            get
            {
                return m_viSlotNumberVisibility;
            }
            private set
            {
                m_viSlotNumberVisibility = value;
                OnPropertyChanged("SlotNumberVisibility");
            }
        }

        public CEMMACardItemViewModel EMMACardItem
        {
            get { return m_cEMMACardItem; }
        }
        public Visibility StageBoxPolylineVisibility
        {
            get
            {
                return m_viStageBoxPolylineVisibility;
            }
            private set
            {
                m_viStageBoxPolylineVisibility = value;
                OnPropertyChanged("StageBoxPolylineVisibility");
            }
        }
        public Visibility ImgStageBoxVisibility
        {
            get
            {
                return m_viImgStageBoxVisibility;
            }
            private set
            {
                m_viImgStageBoxVisibility = value;
                OnPropertyChanged("ImgStageBoxVisibility");
            }
        }

        /// <summary>
        /// A plain list, not observable, so a new one is built whenever the menu opens.
        /// </summary>
        public List<MenuItem> CardMenuItem
        {
            // Replaced, not cleared, by vOnContextMenuOpened.
            get { return m_lsMenuItem; }
            private set { m_lsMenuItem = value; }
        }
        public BitmapImage imageStageBox
        {
            get { return m_imgStageBoxImage; }
            private set
            {
                m_imgStageBoxImage = value;
                OnPropertyChanged("imageStageBox");
            }
        }

        public UIElement ContextPlacementTarget
        {
            get { return m_uiPlacementTarget; }
            private set
            {
                m_uiPlacementTarget = value;
                OnPropertyChanged("ContextPlacementTarget");
            }
        }


        /// <summary>
        /// Updated only when the context menu is built, and it raises no notification.
        /// </summary>
        public bool IsCardInstalled
        {
            get { return m_bCardInstalled; }
            private set { m_bCardInstalled = value; }
        }
        /// <summary>
        /// Returns the live array that vSelectCard writes into.
        /// </summary>
        public double[] InputPolyLineOpacity
        {
            get
            {
                return m_nRangeInputOpacity;
            }
            private set
            {
                m_nRangeInputOpacity = value;
            }
        }

        public double[] OutputPolyLineOpacity
        {
            get { return m_nRangeOutputOpacity; }
            private set
            {
                m_nRangeOutputOpacity = value;
            }
        }

        public string SlotDesc
        {
            get
            {
                // The default description followed by the one-based slot number, e.g. slot 1 ends
                // in "2".
                return CIOModuleCommonData.m_strDefaultSlotDescription + (m_nSlotIndex + 1).ToString();
            }
        }
        #endregion
    }
}
