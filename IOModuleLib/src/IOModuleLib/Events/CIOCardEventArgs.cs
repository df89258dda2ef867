/*
 * Carries slot data from an I/O card to event handlers. Each of the three constructors fills a
 * different subset of the properties, so a handler must know which one was used. Properties a
 * constructor leaves unset keep their defaults, zero or null.
 */
namespace IOModuleLib.Events
{
    using System;

    public class CIOCardEventArgs : EventArgs
    {
        /// <summary>
        /// Sets the slot, new value and state variable; the card type, extended value and
        /// destination fields stay zero, and the tag stays null.
        /// </summary>
        public CIOCardEventArgs(int nSlotIndex, string strNewValue, int nStateVariable)
        {
            this.SlotIndex = nSlotIndex;
            this.NewValue = strNewValue;
            this.StateVariable = nStateVariable;
        }

        /// <summary>
        /// NewValue stays null, and the destination, tag and module type fields stay unset.
        /// </summary>
        public CIOCardEventArgs(int nSlotIndex, int nStateVariable, ushort nCardType, uint nExtendedvalue)
        {
            this.SlotIndex = nSlotIndex;
            this.StateVariable = nStateVariable;
            this.ExpansionCardType = nCardType;
            this.ExtendedValue = nExtendedvalue;
        }

        /// <summary>
        /// Fills the destination state variables, tag and types; StateVariable and ExtendedValue
        /// stay zero, and NewValue stays null.
        /// </summary>
        public CIOCardEventArgs(int nSlotIndex, string strIOModuleTag, int nModuleStateVariable, int nCardTypeSV, ushort nIOModuleType, ushort nIOExapnsionCardType)
        {
            this.SlotIndex = nSlotIndex;
            this.DestModuleSV = nModuleStateVariable;
            this.DestCardSV = nCardTypeSV;
            this.IoModuleAPITag = strIOModuleTag;
            this.ModuleType = nIOModuleType;
            this.ExpansionCardType = nIOExapnsionCardType;
        }

        public uint ExtendedValue { get; set; }

        public int StateVariable { get; set; }
        public int DestModuleSV { get; set; } 
        public int DestCardSV { get; set; } 
        public int SlotIndex { get; set; }
        public string NewValue { get; set; }
        public string IoModuleAPITag { get; set; } 
        public ushort ModuleType { get; set; }   
        public ushort ExpansionCardType { get; set; }
    }
}
