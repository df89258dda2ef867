/*
 * Backs one stage box card slot in a WPF view: it holds the slot's card state, builds the
 * right-click menu of cards that can be fitted, and builds a popup list for changing how many
 * input or output channels an adjustable card uses. Menu clicks and list double-clicks do not
 * change the slot themselves; when their checks pass they pack the card type, channel choice and
 * slot index into a CIOCardEventArgs and raise RaiseRequestAddCard or RaiseRequestRemoveCard, then
 * raise RaiseUpdateMirrors. Card facts such as name, width and channel counts are looked up in the
 * static CIOStageBoxViewModel.StageBoxCardSlotInfo table keyed by EStageRackCardID. Property
 * setters raise PropertyChanged so bound controls refresh, and vResetStageBoxSlot returns the slot
 * to its empty state.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using IOModuleLib.Common;
using IOModuleLib.Events;
using nsTxlaD21;

#endregion

namespace IOModuleLib.ViewModels {
    /// <summary>
    /// Beyond its visibility flags, menu and popup, the view model keeps the card's state in the
    /// StageBoxCardSlot object held by IOStageBoxCardSlot, and several properties read and write
    /// straight through to that object.
    /// </summary>
    public class CIOStageBoxSlotViewModel : INotifyPropertyChanged {
        #region Constructor

        /// <summary>
        /// Starts the slot not installed with all range controls hidden. The description is the
        /// fixed prefix plus the title, so a title of "3" gives "empty stage box card slot 3". A
        /// single Popup is made here and reused for every channel list.
        /// </summary>
        public CIOStageBoxSlotViewModel(string strTitle, int nStageBoxSlotIndex) {
            m_strStageBoxSlotText    = strTitle;
            m_strStageBoxSlotDesc    = m_strSLOT_DESC + strTitle;
            m_strCardToolTip         = string.Empty;
            m_bNextSlotCardInstalled = false;
            m_stStageBoxCardSlot     = new StageBoxCardSlot();

            m_stStageBoxCardSlot.Installed = false;
            m_stStageBoxCardSlot.SlotIndex = nStageBoxSlotIndex;

            m_visCardVisibility            = Visibility.Visible;
            m_visInputRangeVisibility       = Visibility.Hidden;
            m_visOutputRangeVisibility      = Visibility.Hidden;
            m_visInputChangeRangeVisibility = Visibility.Hidden;
            m_visOutputChangeRangeVisibility = Visibility.Hidden;

            m_miStageBoxMenu            = new List<MenuItem>();
            m_viStageBoxSlotVisibility = Visibility.Visible;
            m_pPopup                    = new Popup();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the Remove Card entry. Its Tag carries ID_EMPTY_SLOT for this slot, which
        /// vOnMenuItem_Click reads as a remove request rather than an add.
        /// </summary>
        private MenuItem vAddStageBoxSlotRemoveCardContextMenu(int nMenuCardID, string strMenuItemText, bool bEnabled) {
            var stCardInfo = BuildStageBoxCardInfo(EStageRackCardID.ID_EMPTY_SLOT);
            var subItem    = new MenuItem();
            subItem.Header    = strMenuItemText;
            subItem.Tag       = stCardInfo;
            subItem.IsEnabled = bEnabled;

            //Needed to support automated testing because you can't single-click
            //on an item that you can't see because it's a sub-menu (or you can't do it
            //instantly anyway)
            subItem.Click -= vOnMenuItem_Click;
            // The -= before += keeps exactly one handler attached even if this runs twice on the
            // same item.
            subItem.Click += vOnMenuItem_Click;

            return subItem;
        }

        /// <summary>
        /// Adds one card entry under a group item. The header and tooltip come from the
        /// StageBoxCardSlotInfo entry for eStageRackID, and the Tag records this slot's index with
        /// that card type, so the click handler knows what to request.
        /// </summary>
        private void vAddStageBoxSlotContextMenu(MenuItem miMenuItem,
                                                 EStageRackCardID eStageRackID,
                                                 bool bEnabled) {
            var stCardInfo = BuildStageBoxCardInfo(eStageRackID);

            var subItem = new MenuItem();
            subItem.Header    = CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageRackID].CardName;
            subItem.Tag       = stCardInfo;
            subItem.IsEnabled = bEnabled;
            // Calling StageBoxCardInfoAsTooltip here also refreshes CardToolTip when eStageRackID
            // matches the installed card type.
            subItem.ToolTip = StageBoxCardInfoAsTooltip(eStageRackID);

            //Needed to support automated testing because you can't single-click
            //on an item that you can't see because it's a sub-menu (or you can't do it
            //instantly anyway)
            subItem.Click -= vOnMenuItem_Click;
            subItem.Click += vOnMenuItem_Click;

            miMenuItem.Items.Add(subItem);
        }

        /// <summary>
        /// Fills StageBoxMenu with one Remove Card item followed by four group items, each holding
        /// card entries. Remove is enabled only while a card is installed, and every add group and
        /// entry only while the slot is empty, so only one side of the menu can be used at a time.
        /// Items are appended, so the list must be new or empty before this runs.
        /// </summary>
        private void vSetupStageBoxSlotContextMenuItem() {
            var bInstalled = IOStageBoxCardSlot.Installed;

            const int nREMOVE_CARD_MENU_ID = 0;
            //Remove Card
            StageBoxMenu.Add(vAddStageBoxSlotRemoveCardContextMenu(nREMOVE_CARD_MENU_ID, CIOModuleCommonData.m_str_MENU_REMOVE_CARD, bInstalled));

            //Add card
            var cardType210 = new MenuItem();
            cardType210.Header    = m_strSLABEL_ADD_210_CARD;
            cardType210.IsEnabled = !bInstalled;
            StageBoxMenu.Add(cardType210);

            // Each call adds one child entry, and the order of the calls is the order seen in the
            // submenu.
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_STAGEBOX_MIC           , !bInstalled);
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_STAGEBOX_LINE_OUT      , !bInstalled);
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_STAGEBOX_AES_IN        , !bInstalled);
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_STAGEBOX_AES_OUT       , !bInstalled);
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_COBRANET_STAGEBOX      , !bInstalled);
            vAddStageBoxSlotContextMenu(cardType210, EStageRackCardID.ID_ANX_RPO16_STAGEBOX      , !bInstalled);

            var cardTypeMini = new MenuItem();
            cardTypeMini.Header    = m_strSLABEL_ADD_COMPACT_CARD;
            cardTypeMini.IsEnabled = !bInstalled;
            StageBoxMenu.Add(cardTypeMini);

            vAddStageBoxSlotContextMenu(cardTypeMini, EStageRackCardID.ID_VI1_MIC               , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeMini, EStageRackCardID.ID_VI1_LINE_OUT          , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeMini, EStageRackCardID.ID_VI1_AES_LINE_OUT      , !bInstalled);

            var cardTypeD21 = new MenuItem();
            cardTypeD21.Header    = m_strSLABEL_ADD_D21_CARD;
            cardTypeD21.IsEnabled = !bInstalled;
            StageBoxMenu.Add(cardTypeD21);

            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_AES_SFC_IN             , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_ANALOG_LINE_OUT        , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_ANALOG_LINE_IN         , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_MADI                   , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_COBRANET               , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_ANX_RPO16              , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_ADAT_16, !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_TDIF_16, !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_SDI_DEEMBEDDER         , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeD21, EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE   , !bInstalled);

            var cardTypeValvalix = new MenuItem();
            cardTypeValvalix.Header    = m_strSLABEL_ADD_VALVALIX_CARD;
            cardTypeValvalix.IsEnabled = !bInstalled;
            StageBoxMenu.Add(cardTypeValvalix);

            // Read with the double-width rule in vRequestAddStageBoxCard, where index % 2 == 1 is
            // an even-numbered slot, an even index here is an odd-numbered slot: index 0 (slot 1)
            // offers ID_MIC_ODD_INSERT and ID_MIC_ODD, index 1 (slot 2) the EVEN variants.
            if (IOStageBoxCardSlot.SlotIndex % 2 == 0) {
                vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_MIC_ODD_INSERT , !bInstalled);
                vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_MIC_ODD        , !bInstalled);
            }
            else {
                vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_MIC_EVEN_INSERT, !bInstalled);
                vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_MIC_EVEN       , !bInstalled);
            }

            // The remaining entries are offered in every slot whatever its parity.
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_ANALOG_LINE_IN        , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_ANALOG_LINE_OUT       , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_AES_SFC_IN            , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_MADI                  , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_SDI_DEEMBEDDER        , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_SDI                   , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE  , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_ADAT_16              , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_TDIF_16              , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_COBRANET             , !bInstalled);
            vAddStageBoxSlotContextMenu(cardTypeValvalix, EStageRackCardID.ID_ANX_RPO16              , !bInstalled);

            // StageBoxMenu's setter raises no change notice, so this single notice is what makes
            // the bound menu pick up the rebuilt list.
            OnPropertyChanged("StageBoxMenu");
        }

        /// <summary>
        /// Asks for the card in this slot to be removed by raising RaiseRequestRemoveCard with the
        /// card-info state variable, a value of 0 and the slot index. Invoke is called directly, so
        /// a handler must be attached before any removal is requested.
        /// </summary>
        private void vRequestRemoveStageBoxCard() {
            RaiseRequestRemoveCard.Invoke(this,
                                                          new CIOCardEventArgs(
                                                              CIOModuleConfigViewModel.CurrentIndex,
                                                              (int)VirtualSix.VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_CARD_INFO,
                                                              0,
                                                              (uint)IOStageBoxCardSlot.SlotIndex));
        }

        /// <summary>
        /// Validates a card choice, then asks for it to be fitted. The checks run in order: a
        /// double-width card in an even-numbered slot is refused with a message, then a
        /// double-width card is refused if the next slot holds a card. Single-width cards skip both
        /// checks.
        /// </summary>
        private void vRequestAddStageBoxCard(int                 nStageBoxSlotIndex,
                                             EStageRackCardID    eStageBoxCardType,
                                             EEnabledChannels eChannelsEnabled) {
            //Double-width cards cannot be added to even-numbered slots
            if (m_nSTAGEBOX_CARD_DOUBLE_WIDTH == CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].CardWidth &&
                1 == nStageBoxSlotIndex % 2) {
                // Reached for index 1, 3, 5 and so on, which are slots 2, 4 and 6. The index
                // checked comes from the menu item's Tag, taken from IOStageBoxCardSlot.SlotIndex
                // when the menu was built, while the request below reads
                // IOStageBoxCardSlot.SlotIndex again.
                MessageBox.Show(m_strCAN_NOT_ADD_DOUBLE_WIDTH_CARD_EVEN,
                                "Pellenor Virtual Expression",
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                return;
            }

            //Deal with FPGA/Software & DSP/Software mismatch issues when trying to add a
            //double-width card with another card in an adjacent slot.
            if (m_nSTAGEBOX_CARD_DOUBLE_WIDTH == CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].CardWidth) {
                // Fires with null args before IsNextSlotInstalled is read, so a handler that sets
                // that flag does so in time for the check just below. It fires even when the
                // adjacent slot then proves occupied.
                RaiseDoubleWidthCardEvent?.Invoke(this, null);

                if (IsNextSlotInstalled) {
                    MessageBox.Show(m_strCAN_NOT_ADD_DOUBLE_WIDTH_CARD_POPUPLATED,
                                    "Pellenor Virtual Expression",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Exclamation);
                    return;
                }
            }

            // Packs the enabled-channel setting into the high byte and the card type into the low
            // byte of a 16-bit value; the menu path always passes ChEnabled_All. The double-click
            // path in OnChangeRangePreviewMouseDoubleClick instead splits the high bits into
            // separate input and output settings.
            RaiseRequestAddCard.Invoke(this,
                                                       new CIOCardEventArgs(
                                                           CIOModuleConfigViewModel.CurrentIndex,
                                                           (int)VirtualSix.VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_CARD_INFO,
                                                           (ushort)(((byte) eChannelsEnabled << 8) |
                                                                     (ushort) eStageBoxCardType),
                                                           (uint)IOStageBoxCardSlot.SlotIndex));
        }

        /// <summary>
        /// Pairs this slot's current index with a card type; stored as a menu item's Tag and
        /// unpacked by vOnMenuItem_Click.
        /// </summary>
        private STStageBoxCardInfo BuildStageBoxCardInfo(EStageRackCardID eCardType) {
            return new STStageBoxCardInfo {Index = IOStageBoxCardSlot.SlotIndex, Type = eCardType};
        }

        /// <summary>
        /// Raised with a null sender and null args after every menu or list action. Invoke is
        /// called directly, so a handler must be attached.
        /// </summary>
        private void vUpdateMirror() {
            RaiseUpdateMirrors.Invoke(null, null);
        }

        /// <summary>
        /// Makes one list entry whose Tag is the channel setting and whose text gives the count and
        /// the channel span starting at nStartRange. The span ends at start + count - 1, capped at
        /// m_nMADI_CHANNEL_COUNT: start 1 with ChEnabled_08 shows "8 channels (01-08)", and start
        /// 60 with 8 would reach 67 and is capped to "(60-64)". ChEnabled_None shows "No channels"
        /// with no span.
        /// </summary>
        private ListBoxItem CreateChannelListBoxItem(ref EEnabledChannels eChannels, int? nChanCount, ref int nStartRange) {
            var item = new ListBoxItem();
            item.Tag = eChannels;
            var sChannels = string.Empty;
            int? nEndRange;

            switch (eChannels) {
                case EEnabledChannels.ChEnabled_All:
                    sChannels = "All";
                    break;
                case EEnabledChannels.ChEnabled_None:
                    break;
                default:
                    sChannels = nChanCount.ToString();
                    break;
            }

            if (eChannels == EEnabledChannels.ChEnabled_None) {
                item.Content = "No channels";
            }
            else {
                // For ChEnabled_All, nChanCount is the card's maximum, so from a start of 1 an
                // ID_MADI card shows "All channels (01-64)".
                nEndRange = nStartRange + nChanCount - 1;
                if (nEndRange > m_nMADI_CHANNEL_COUNT && null != nEndRange) {
                    nEndRange = m_nMADI_CHANNEL_COUNT;
                }

                // The {1:00} format pads to two digits, so channel 5 prints as "05"; values over
                // 99 print in full.
                item.Content = string.Format("{0} channels ({1:00}-{2:00})", sChannels, nStartRange, nEndRange);
            }

            return item;
        }

        /// <summary>
        /// Looks up the numeric count for eChannels against nMaxChannel, appends the entry to
        /// listBox and, when bHighlight is set, selects it. Entries are appended in order, so a
        /// later highlighted entry would replace an earlier selection.
        /// </summary>
        private void vSetPullDownChannelList(ref ListBox listBox, ref EEnabledChannels eChannels, ref int nMaxChannel, ref int nStartRange, ref bool bHighlight) {
            int? nChanCount = ConvertEnabledChannelsToNumber(eChannels, nMaxChannel);

            if (nChanCount != null) {
                var nIndex = listBox.Items.Add(CreateChannelListBoxItem(ref eChannels, nChanCount, ref nStartRange));
                if(bHighlight) {
                    listBox.SelectedIndex = nIndex;
                }
            }
        }


        //Adds a new ListView item to the current ListView. Contains the channel count.
        private void vAddChannelListViewItem(ref ListBox listBox, ref Boolean isInputsPulldown, EEnabledChannels channels) {
            var bHighlight   = false;
            var nStartRange = 0;
            // The maximum and default depend only on whether the installed card is ID_MADI: 64
            // channels and ChEnabled_64 for it, 32 and ChEnabled_32 for every other card.
            var nMaxChannels = IOStageBoxCardSlot.CardType == EStageRackCardID.ID_MADI ?
                                 m_nMADI_CHANNEL_COUNT :
                                 m_nCOBRANET_CHANNEL_COUNT;
            var eDefaultMaxChans = IOStageBoxCardSlot.CardType == EStageRackCardID.ID_MADI ?
                                     EEnabledChannels.ChEnabled_64 :
                                     EEnabledChannels.ChEnabled_32;

            var eCurrentInputConfig  = IOStageBoxCardSlot.EnabledInputChannels;
            var eCurrentOutputConfig = IOStageBoxCardSlot.EnabledOutputChannels;

            // A stored setting of 0 is read as the card's default maximum, so a slot with no
            // recorded choice highlights its 32 or 64 entry. The same substitution is applied to
            // the entry being added.
            if (eCurrentInputConfig == 0) {
                eCurrentInputConfig = eDefaultMaxChans;
            }
            if (eCurrentOutputConfig == 0) {
                eCurrentOutputConfig = eDefaultMaxChans;
            }
            if (channels == 0) {
                channels = eDefaultMaxChans;
            }

            // The entry is highlighted when it equals the current setting for the direction this
            // popup edits, and its span starts at that direction's range start.
            if (isInputsPulldown) {
                nStartRange = InputRangeStart;
                if (eCurrentInputConfig == channels) {
                    bHighlight = true;
                }
            } else {
                nStartRange = OutputRangeStart;
                if (eCurrentOutputConfig == channels) {
                    bHighlight = true;
                }
            }

            vSetPullDownChannelList(ref listBox, ref channels, ref nMaxChannels, ref nStartRange, ref bHighlight);
        }

        /// <summary>
        /// Turns the card's full count into ChEnabled_All, so choosing 64 on an ID_MADI card or 32
        /// on any other card is sent as All; every other value is left alone.
        /// </summary>
        private void vSetUserSelectedChannel(ref EEnabledChannels eChannels) {
            //Make sure any user selections are ALL since we always want to start enumeration from the card outs
            if (IOStageBoxCardSlot.CardType == EStageRackCardID.ID_MADI) {
                if (eChannels == EEnabledChannels.ChEnabled_64) {
                    eChannels = EEnabledChannels.ChEnabled_All;
                }
            }
            else {
                if (eChannels == EEnabledChannels.ChEnabled_32) {
                    eChannels = EEnabledChannels.ChEnabled_All;
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged for name when a handler is attached and does nothing otherwise.
        /// Each notifying setter passes its own property name as a literal, so renaming a property
        /// needs that string changed too.
        /// </summary>
        protected void OnPropertyChanged(string name) {
            if(null != PropertyChanged) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Maps a channel setting to a count: fixed values for 8 to 56, the class constants for 32
        /// and 64, nMaxChannels for ChEnabled_All, and 0 for ChEnabled_None. So ChEnabled_All with
        /// a maximum of 32 returns 32.
        /// </summary>
        public static int ConvertEnabledChannelsToNumber(EEnabledChannels eChannels, int nMaxChannels) {
            switch (eChannels) {
                case EEnabledChannels.ChEnabled_All:
                    return nMaxChannels;
                case EEnabledChannels.ChEnabled_None:
                    return 0;
                case EEnabledChannels.ChEnabled_08:
                    return 8;
                case EEnabledChannels.ChEnabled_16:
                    return 16;
                case EEnabledChannels.ChEnabled_24:
                    return 24;
                case EEnabledChannels.ChEnabled_32:
                    return m_nCOBRANET_CHANNEL_COUNT;
                case EEnabledChannels.ChEnabled_40:
                    return 40;
                case EEnabledChannels.ChEnabled_48:
                    return 48;
                case EEnabledChannels.ChEnabled_56:
                    return 56;
                case EEnabledChannels.ChEnabled_64:
                    return m_nMADI_CHANNEL_COUNT;
            }
            // Reached by any EEnabledChannels value without a case above.
            return 0;
       }

        #endregion

        #region Event Handling

        /// <summary>
        /// Carries a packed card-info request; raised from the add-card menu path and from the
        /// channel-list double-click.
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRequestAddCard;
        /// <summary>
        /// Raised from the Remove Card entry and from the double-click prompt when both directions
        /// would have no channels.
        /// </summary>
        public event EventHandler<CIOCardEventArgs> RaiseRequestRemoveCard;
        /// <summary>
        /// Raised by vUpdateMirror with a null sender and null args.
        /// </summary>
        public event EventHandler                   RaiseUpdateMirrors;
        /// <summary>
        /// Raised with null args each time a double-width card is chosen, before the adjacent-slot
        /// check.
        /// </summary>
        public event EventHandler                   RaiseDoubleWidthCardEvent;

        #endregion

        #region Constants

        /// <summary>
        /// Compared with a card's CardWidth to tell double-width cards from all others.
        /// </summary>
        private const int    m_nSTAGEBOX_CARD_DOUBLE_WIDTH = 2; 
        /// <summary>
        /// Channel count for ID_MADI; also the ceiling applied to every span end in
        /// CreateChannelListBoxItem.
        /// </summary>
        private const int    m_nMADI_CHANNEL_COUNT         = 64;
        /// <summary>
        /// Channel count for every card other than ID_MADI, and the number returned for
        /// ChEnabled_32.
        /// </summary>
        private const int    m_nCOBRANET_CHANNEL_COUNT     = 32;
        /// <summary>
        /// Prefix of SlotDescription; the title is appended directly, so the prefix carries its own
        /// trailing space.
        /// </summary>
        private const string m_strSLOT_DESC                 = "empty stage box card slot ";

        private const string m_strCAN_NOT_ADD_DOUBLE_WIDTH_CARD_EVEN       =
            "Sorry but a double-width card can only be added to odd numbered slots.";

        private const string m_strCAN_NOT_ADD_DOUBLE_WIDTH_CARD_POPUPLATED =
            "Sorry but a double-width card cannot be added here, as the next slot is populated.";

        #endregion

        #region Event Handler Method Bindings

        /// <summary>
        /// Returns the slot to empty: not installed, no card type, no channels, texts cleared,
        /// range controls hidden, slot shown and menu list emptied. IsInstalled = false also hides
        /// the card through CardVisibility. The range texts are written on the slot object
        /// directly, so no InputRange or OutputRange change notice is raised here, and StageBoxMenu
        /// is cleared in place rather than replaced.
        /// </summary>
        public void vResetStageBoxSlot() {
            IsInstalled                    = false;
            IOStageBoxCardSlot.CardWidth              = 0;
            CardToolTip                     = string.Empty;
            CardTypeName                    = string.Empty;
            IOStageBoxCardSlot.TextBlockInputRange    = string.Empty;
            IOStageBoxCardSlot.TextBlockOutputRange   = string.Empty;
            IOStageBoxCardSlot.CardType               = EStageRackCardID.ID_EMPTY_SLOT;
            IOStageBoxCardSlot.EnabledInputChannels   = EEnabledChannels.ChEnabled_None;
            IOStageBoxCardSlot.EnabledOutputChannels  = EEnabledChannels.ChEnabled_None;
            InputRangeVisibility            = Visibility.Hidden;
            OutputRangeVisibility           = Visibility.Hidden;
            InputChangeRangeVisibility      = Visibility.Hidden;
            OutputChangeRangeVisibility     = Visibility.Hidden;
            StageBoxSlotVisibility          = Visibility.Visible;
            StageBoxMenu.Clear();
        }

        /// <summary>
        /// Builds a multi-line tooltip headed "Name (0x1A)" for card type 26. Part number, channel
        /// counts and notes are added only when present or above zero. It also becomes CardToolTip
        /// when the card is the one installed in this slot.
        /// </summary>
        public string StageBoxCardInfoAsTooltip(EStageRackCardID eStageBoxCardType) {
            // The hexadecimal ID is Convert.ToInt16 of the enum in uppercase without padding. Each
            // later part reads its field from the same StageBoxCardSlotInfo entry.
            var strCardLabelID =
                $"{CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].CardName} (0x{Convert.ToInt16(eStageBoxCardType):X})";

            // Each optional part is added with a leading newline, so absent parts leave no blank
            // lines.
            if (!string.IsNullOrEmpty(CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].PartNumber)) {
                strCardLabelID =
                    $"{strCardLabelID}\n{CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].PartNumber}";
            }

            if (CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].InputChannels > 0) {
                strCardLabelID =
                    $"{strCardLabelID}\nInput Channels: {CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].InputChannels}";
            }

            if (CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].OutputChannels > 0) {
                strCardLabelID =
                    $"{strCardLabelID}\nOutput Channels: {CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].OutputChannels}";
            }

            if (!string.IsNullOrEmpty(CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].CardNotes)) {
                strCardLabelID = $"{strCardLabelID}\n{CIOStageBoxViewModel.StageBoxCardSlotInfo[eStageBoxCardType].CardNotes}";
            }

            // Menu entries for other cards leave the installed card's tooltip alone.
            if (eStageBoxCardType == IOStageBoxCardSlot.CardType) {
                CardToolTip = strCardLabelID;
            }

            return strCardLabelID;
        }

        /// <summary>
        /// Handles a double-click in the channel popup. The ListBox Tag set in
        /// vCreateStageBoxCardChannelsList tells which direction is being changed; the chosen
        /// entry's Tag is the new setting, and the other direction keeps its current value.
        /// </summary>
        private void OnChangeRangePreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            var listView    = (ListBox)sender;
            var isInputs    = (bool)listView.Tag;  // Is this an Inputs list or an Outputs list?
            var selectIndex = listView.SelectedIndex;

            //Check the selection is within the EEnabledChannels range
            if (0 <= selectIndex && selectIndex < Enum.GetNames(typeof(EEnabledChannels)).Length)
            {
                // SelectedIndex is -1 when nothing is selected, which skips this block while the
                // popup is still closed below.
                var lbi           = (ListBoxItem)listView.Items[selectIndex];
                var eNumChannels = (EEnabledChannels)lbi.Tag;

                // A full 64 or 32 becomes ChEnabled_All before it is sent.
                vSetUserSelectedChannel(ref eNumChannels);

                var eInputChannels  = EEnabledChannels.ChEnabled_None;
                var eOutputChannels = EEnabledChannels.ChEnabled_None;

                if (isInputs) {
                    eInputChannels  = eNumChannels;
                    eOutputChannels = IOStageBoxCardSlot.EnabledOutputChannels;
                }
                else {
                    eInputChannels  = IOStageBoxCardSlot.EnabledInputChannels;
                    eOutputChannels = eNumChannels;
                }

                // Both directions at none is not sent as a channel change: the user is asked
                // whether to remove the card, and Cancel leaves the slot as it is.
                if (eInputChannels == EEnabledChannels.ChEnabled_None && eOutputChannels == EEnabledChannels.ChEnabled_None) {
                    //Provide an option to remove the card
                    if (MessageBox.Show("A stage box card cannot have no input or output channels - remove card?",
                                        "Virtual Expression",
                                        MessageBoxButton.OKCancel,
                                        MessageBoxImage.Question) == MessageBoxResult.OK) {
                        vRequestRemoveStageBoxCard();
                    }
                }
                else {
                    // Puts the input setting from bit 12 up and the output setting from bit 8 up,
                    // ORs in the card type as a byte, and casts the result to 16 bits.
                    int nEnabledState = (int)eInputChannels << 12|
                                         (int)eOutputChannels << 8;

                    RaiseRequestAddCard.Invoke(this,
                                                                new CIOCardEventArgs(
                                                                    CIOModuleConfigViewModel.CurrentIndex,
                                                                    (int)VirtualSix.VirtualPhysDevStateVariables.SV_DMHX_VIRTUAL_STAGERACK_DEV_CARD_INFO,
                                                                    (ushort) (nEnabledState |
                                                                               (byte) IOStageBoxCardSlot.CardType),
                                                                    (uint)IOStageBoxCardSlot.SlotIndex));
                }
            }

            // Runs whether or not a change was sent, so any double-click closes the list and asks
            // for mirrors to update.
            m_pPopup.IsOpen = false;
            vUpdateMirror();
        }

        //Creates a new instance of a Popup with some contents to appear when a user wants to
        //Add more channels to their StageBoxCardSlot after it has been made with another
        //number of available channels in EEnabledChannels. Triggered from a MouseEvent.
        public void vCreateStageBoxCardChannelsList(bool isInputsPulldown) {
            // The card's table entry decides whether anything is shown; for a card without
            // AdjustableEnabledChannelCount this method does nothing.
            var stageBoxInfo = CIOStageBoxViewModel.StageBoxCardSlotInfo[IOStageBoxCardSlot.CardType];

            if (stageBoxInfo.AdjustableEnabledChannelCount) {
                var channelListBox = new ListBox();

                // Entries are added from none upward, and this order is the list order the
                // double-click handler indexes into.
                vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_None);
                vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_08);
                vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_16);
                vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_24);
                vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_32);

                // Only ID_MADI cards get the 40 to 64 entries, matching its 64-channel maximum.
                if (IOStageBoxCardSlot.CardType == EStageRackCardID.ID_MADI) {
                    vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_40);
                    vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_48);
                    vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_56);
                    vAddChannelListViewItem(ref channelListBox, ref isInputsPulldown, EEnabledChannels.ChEnabled_64);
                }

                channelListBox.Foreground = new SolidColorBrush(Colors.White);
                channelListBox.Background = new SolidColorBrush(Colors.DimGray);
                channelListBox.PreviewMouseDoubleClick -= OnChangeRangePreviewMouseDoubleClick;
                channelListBox.PreviewMouseDoubleClick += OnChangeRangePreviewMouseDoubleClick;
                // Stores the direction as a bool for OnChangeRangePreviewMouseDoubleClick to read
                // back.
                channelListBox.Tag                      = isInputsPulldown;

                //Skinning the popup
                var rectBorder = new Border();
                rectBorder.BorderBrush     = new SolidColorBrush(Colors.White);
                rectBorder.BorderThickness = new Thickness(1);
                rectBorder.Child           = channelListBox;

                //Set up more popup properties for skinning
                m_pPopup.StaysOpen        = false;
                // With StaysOpen false a click outside closes the popup; it opens at the mouse
                // position at a fixed 120 by 180 size.
                m_pPopup.Placement        = PlacementMode.MousePoint;
                m_pPopup.Width            = 120;
                m_pPopup.Height           = 180;
                m_pPopup.PopupAnimation   = PopupAnimation.Fade;
                m_pPopup.AllowsTransparency = true;
                m_pPopup.IsOpen           = true;
                // The shared popup's content is replaced on every call, so only the latest list is
                // shown.
                m_pPopup.Child            = rectBorder;

                // Focus moves to the new list so input goes to it straight away.
                channelListBox.Focus();
            }
        }

        #endregion

        #region Context Menu Methods

        /// <summary>
        /// Called when the slot's context menu opens: records the clicked element as the placement
        /// target and rebuilds the menu for the slot's current state.
        /// </summary>
        public void vOnStageBoxContextMenu(object sender) {
            ContextPlacementTarget = (UIElement)sender;

            // The menu is rebuilt on every open into a new list, which keeps items from piling up
            // and lets the bound menu take up the rebuilt items.
            StageBoxMenu = new List<MenuItem>();
            vSetupStageBoxSlotContextMenuItem();
        }

        /// <summary>
        /// Handles every card entry and the remove entry. A Tag card type of ID_EMPTY_SLOT means
        /// remove; anything else is an add request with all channels enabled. Mirrors are asked to
        /// update even when a width check stopped the add. The sender must be a MenuItem whose Tag
        /// is an STStageBoxCardInfo.
        /// </summary>
        public void vOnMenuItem_Click(object sender, RoutedEventArgs e) {
            var item     = sender as MenuItem;
            var stCardInfo = (STStageBoxCardInfo)item.Tag;

            switch (stCardInfo.Type) {
                case EStageRackCardID.ID_EMPTY_SLOT:
                    vRequestRemoveStageBoxCard();
                    break;
                default:
                    vRequestAddStageBoxCard(stCardInfo.Index, stCardInfo.Type, EEnabledChannels.ChEnabled_All);
                    break;
            }

            vUpdateMirror();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Like the other notifying setters here, this raises PropertyChanged on every set, even
        /// when the value is unchanged.
        /// </summary>
        public int StageBoxCardHeight {
            get => m_nStageBoxCardHeight;
            set {
                m_nStageBoxCardHeight = value;
                OnPropertyChanged("StageBoxCardHeight");
            }
        }

        public Visibility StageBoxSlotVisibility {
            get => m_viStageBoxSlotVisibility;
            set {
                m_viStageBoxSlotVisibility = value;
                OnPropertyChanged("StageBoxSlotVisibility");
            }
        }

        public string SlotDescription {
            get => m_strStageBoxSlotDesc;
            private set {
                m_strStageBoxSlotDesc = value;
                OnPropertyChanged("SlotDescription");
            }
        }

        /// <summary>
        /// Setting this raises no notice; vSetupStageBoxSlotContextMenuItem raises "StageBoxMenu"
        /// once the new list is filled.
        /// </summary>
        public List<MenuItem> StageBoxMenu {
            get => m_miStageBoxMenu;
            private set => m_miStageBoxMenu = value;
        }

        /// <summary>
        /// The element the last context menu opened on, set by vOnStageBoxContextMenu.
        /// </summary>
        public UIElement ContextPlacementTarget {
            get => m_uiPlacementTarget;
            private set => m_uiPlacementTarget = value;
        }

        /// <summary>
        /// Set by StageBoxCardInfoAsTooltip only when it builds the tooltip for the installed card
        /// type, and cleared by vResetStageBoxSlot.
        /// </summary>
        public string CardToolTip {
            get => m_strCardToolTip;
            private set {
                m_strCardToolTip = value;
                OnPropertyChanged("CardToolTip");
            }
        }

        /// <summary>
        /// Stored on the slot object as TextBlockName; InputRange and OutputRange below work the
        /// same way with the slot's range texts.
        /// </summary>
        public string CardTypeName {
            get => IOStageBoxCardSlot.TextBlockName;
            set {
                IOStageBoxCardSlot.TextBlockName = value;
                OnPropertyChanged("CardTypeName");
            }
        }

        public string InputRange {
            get => IOStageBoxCardSlot.TextBlockInputRange;
            set {
                IOStageBoxCardSlot.TextBlockInputRange = value;
                OnPropertyChanged("InputRange");
            }
        }

        /// <summary>
        /// First channel number of the input span shown in the channel list; setting it raises no
        /// change notice.
        /// </summary>
        public int InputRangeStart {
            get => m_nInputRangeStart;
            set => m_nInputRangeStart = value;
        }

        /// <summary>
        /// First channel number of the output span shown in the channel list; setting it raises no
        /// change notice.
        /// </summary>
        public int OutputRangeStart {
            get => m_nOutputRangeStart;
            set => m_nOutputRangeStart = value;
        }

        public string OutputRange {
            get => IOStageBoxCardSlot.TextBlockOutputRange;
            set {
                IOStageBoxCardSlot.TextBlockOutputRange = value;
                OnPropertyChanged("OutputRange");
            }
        }

        public Visibility CardVisibility {
            get => m_visCardVisibility;
            private set {
                m_visCardVisibility = value;
                OnPropertyChanged("CardVisibility");
            }
        }

        /// <summary>
        /// Setting this raises no notice for IsInstalled itself; it notifies through
        /// CardVisibility, which shows the card when true and hides it when false.
        /// </summary>
        public bool IsInstalled {
            get => IOStageBoxCardSlot.Installed;
            set {
                IOStageBoxCardSlot.Installed = value;
                CardVisibility               = IOStageBoxCardSlot.Installed ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public Visibility InputRangeVisibility {
            get => m_visInputRangeVisibility;
            set {
                m_visInputRangeVisibility = value;
                OnPropertyChanged("InputRangeVisibility");
            }
        }

        public Visibility OutputRangeVisibility {
            get => m_visOutputRangeVisibility;
            set {
                m_visOutputRangeVisibility = value;
                OnPropertyChanged("OutputRangeVisibility");
            }
        }

        public Visibility InputChangeRangeVisibility {
            get => m_visInputChangeRangeVisibility;
            set {
                m_visInputChangeRangeVisibility = value;
                OnPropertyChanged("InputChangeRangeVisibility");
            }
        }

        public Visibility OutputChangeRangeVisibility {
            get => m_visOutputChangeRangeVisibility;
            set {
                m_visOutputChangeRangeVisibility = value;
                OnPropertyChanged("OutputChangeRangeVisibility");
            }
        }

        /// <summary>
        /// Replacing this object raises no notices, so bound properties that read through it, such
        /// as CardTypeName, InputRange, OutputRange and IsInstalled, keep their old values on
        /// screen until they next notify.
        /// </summary>
        public StageBoxCardSlot IOStageBoxCardSlot {
            get => m_stStageBoxCardSlot;
            set => m_stStageBoxCardSlot = value;
        }


        /// <summary>
        /// Set from outside; read only when a double-width card is added, to refuse it if the next
        /// slot holds a card.
        /// </summary>
        public bool IsNextSlotInstalled {
            get => m_bNextSlotCardInstalled;
            set => m_bNextSlotCardInstalled = value;
        }

        public int SlotIndex => IOStageBoxCardSlot.SlotIndex;

        /// <summary>
        /// Headers of the four card groups in the context menu.
        /// </summary>
        private const string m_strSLABEL_ADD_210_CARD =  "Add Pellenor Vi Stage Box Card";

        private const string m_strSLABEL_ADD_COMPACT_CARD =  "Add Pellenor Compact/Mini Stage Box Card";

        private const string m_strSLABEL_ADD_D21_CARD = "Add Pellenor D21 Format Card";

        private const string m_strSLABEL_ADD_VALVALIX_CARD = "Add Valvalix D21 Format Card";
        #endregion

        #region Fields

        private bool                                m_bNextSlotCardInstalled;
        private string                              m_strStageBoxSlotText;
        private string                              m_strStageBoxSlotDesc;
        private StageBoxCardSlot                    m_stStageBoxCardSlot;
        private string                              m_strCardToolTip;
        private Visibility                          m_visCardVisibility;
        private List<MenuItem>                      m_miStageBoxMenu;
        private UIElement                           m_uiPlacementTarget;
        private int                                 m_nInputRangeStart;
        private int                                 m_nOutputRangeStart;
        private int                                 m_nStageBoxCardHeight;
        private Visibility                          m_viStageBoxSlotVisibility;
        private Visibility                          m_visInputRangeVisibility;
        private Visibility                          m_visOutputRangeVisibility;
        private Visibility                          m_visInputChangeRangeVisibility;
        private Visibility                          m_visOutputChangeRangeVisibility;
        /// <summary>
        /// The one popup shared by every call to vCreateStageBoxCardChannelsList and closed by the
        /// double-click handler.
        /// </summary>
        private Popup                               m_pPopup;

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
