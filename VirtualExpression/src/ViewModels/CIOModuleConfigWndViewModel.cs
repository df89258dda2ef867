using System;
using System.Linq;
using System.Threading;
using IOModuleLib.Events;
using IOModuleLib.ViewModels;
using VirtualExpression.Models;
using VirtualExpression.Common;
using IOModuleLib.Common;

namespace VirtualExpression.ViewModels
	{
	public class CIOModuleConfigWndViewModel
		{
		/// <summary>
		/// There is only one expansion slot, so every loop over slots runs once, for index 0.
		/// </summary>
		private const int m_nIO_MODULE_EXPANSION_CARD_SLOT = 1; 
		private CIOModuleConfigViewModel m_cIOConfigWnd;
		
		//IO Module Hardware Card Insert Instantiation Mechanism
		public CIOModuleConfigWndViewModel()
			{
			// This slot count sets how many Slot_Border entries the loops below index into.
			m_cIOConfigWnd = new CIOModuleConfigViewModel(m_nIO_MODULE_EXPANSION_CARD_SLOT, EventLogger.AssemblyTitle);
			
			// Handlers are attached before the local and lock messages are sent to the simulation.
			vRegisterExpansionCardEvent();
			vRegisterStageBoxSlotEvents();

			//Set IO Module Remote Tag to 0 (Local) at Instantiation
			//To do this, send remote local to simulation 
			//Lock APIs to local
			CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[0], 5, 0, 0);
			
			//Lock the SiModule APIs
			CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 9, (byte)1); //Local 

			//Lock IO Module APIs
			CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 5, (byte)1); //Locked 
			}
		
		#region Event Registration
		//Sequence of Events Receivable from the View to IO Module Model - 1) Container that Houses 3) has a Main IO Card by Default
		private void vRegisterExpansionCardEvent()
			{
			for (int nConsoleSlotIndex = 0; nConsoleSlotIndex < m_nIO_MODULE_EXPANSION_CARD_SLOT; nConsoleSlotIndex++)
				{
				var slotBorder = m_cIOConfigWnd.Slot_Border[nConsoleSlotIndex];

				// Each slot border gets one handler per request type, and there is no matching
				// detach.
				slotBorder.RaiseRequestAddCard += vOnRequestAddCard;			
				slotBorder.RaiseChangeCardInfo += vOnRequestSetCardInfo;
				slotBorder.RaiseUpdateMirrors += vUpdateMirrors;
				slotBorder.RaiseRequestRemoveCard += vOnRequestRemoveCard;
				slotBorder.RaiseRangeToggleEvent += vOnRangeToggleEvent;
				// A selection change uses the range toggle handler, so both send the same UWord
				// message.
				slotBorder.RaiseRequestExpansionCardSelectionChange += vOnRangeToggleEvent;
				
				// Name changes and mirror updates from the stage box reuse the slot handlers.
				slotBorder.StageBoxInstance.RaiseChangeCardInfo += vOnRequestSetCardInfo;
				slotBorder.StageBoxInstance.RaiseUpdateMirrors += vUpdateMirrors;
				}
			}

		//Sequence of Events Receivable from the View to IO Module Model - 2) Stagebox is by Default
		private void vRegisterStageBoxSlotEvents()
			{
			for (int nConsoleSlotIndex = 0; nConsoleSlotIndex < m_nIO_MODULE_EXPANSION_CARD_SLOT; nConsoleSlotIndex++)
				{
				var StageBox = m_cIOConfigWnd.Slot_Border[nConsoleSlotIndex].StageBoxInstance;
				// Twelve stage box slots, 0 to 11 inclusive, so StageBoxSlot must hold at least 12
				// entries.
				for (int nStageBoxSlotIndex = 0; nStageBoxSlotIndex <= 11; nStageBoxSlotIndex++)
					{
					var slotBorder = StageBox.StageBoxSlot[nStageBoxSlotIndex];
					slotBorder.RaiseRequestAddCard += vOnRequestStageBoxAddCard;
					slotBorder.RaiseRequestRemoveCard += vOnRequestRemoveCard; 
					slotBorder.RaiseUpdateMirrors += vUpdateMirrors;			
					}
				}
			}
		#endregion

		//Handle Range Toggling of IO Module Card OnConsole_Insert_Event(2)
		private void vOnRangeToggleEvent(object sender, CIOCardEventArgs IOEventArgs)
			{
			// SlotIndex picks the physical device tag and must be a valid index into
			// SiPhysDevTagNames.
			CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType, IOEventArgs.ExtendedValue);  
			}
		
		//Update Mirrored Output in IO
		private static void vUpdateMirrors(object sender, EventArgs args)
			{
			CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 8, (byte)1);
			// This blocks the thread that raised the event for 100 ms on every mirror update.
			Thread.Sleep(100);
			}
		
   		//Remove IO Module Cards OnConsole_Insert_Event(6)
		private void vOnRequestRemoveCard(object sender, CIOCardEventArgs IOEventArgs)
			{
			//Send CARD REMOVE NETWORK MESSAGE(5) to Simulation
			CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType, IOEventArgs.ExtendedValue);
			}
		
		//Toggle Names Between IO Modules OnConsole_Insert_Event(2)
		public void vOnRequestSetCardInfo(object sender, CIOCardEventArgs IOEventArgs)
			{
			//Send SET NAMES NETWORK MESSAGE(7) to Simulation
			CVirtualConsoleInterface.IStartComms.SendStringInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.NewValue);
			}

		//Add IO Module Card to Container OnConsole_Insert_Event(0)
		public void vOnRequestAddCard(object sender, CIOCardEventArgs IOEventArgs)
			{
			//Send ADD CARD NETWORK MESSAGE(28) to Simulation 1 of 2
			//::((UInt32)((UInt16)(IO_MODULE_CARD_SUB_CLASSES.IO_MODULE_API + e_IO_MODULE_VIRTUAL_MANAGER) << 16) | (UInt16)e_IO_MODULE_SET_SLOT_CARD);
			CVirtualConsoleInterface.IStartComms.SendUWordInner(IOEventArgs.IoModuleAPITag, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.DestModuleSV, IOEventArgs.ModuleType, 0);
			// The module type is sent before the card type, each to its own state variable, in
			// this order.
			CVirtualConsoleInterface.IStartComms.SendUWordInner(IOEventArgs.IoModuleAPITag, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.DestCardSV, IOEventArgs.ExpansionCardType,0);
			}

		//Add IO Module Card to Stagebox OnConsole_Insert_Event(3)
		public void vOnRequestStageBoxAddCard(object sender, CIOCardEventArgs IOEventArgs)
			{
			// A stage box add goes to the editing API surface tag, while a container add uses the
			// event's IoModuleAPITag.
			CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType, IOEventArgs.ExtendedValue);
			}
		#region Process Incoming IO Module Control Messages 

		//Process Incoming STRING Data
		public void vProcessIOModuleStringData (UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex, String strData)
			{
			// Incoming data is passed on only while a config view model is present.
			if (IOConfigModuleWnd != null)
				{
				IOConfigModuleWnd.vProcessStringExData(new CStringExEventEventArgs(nHcaClass, nStateVariable, nIndex, strData));
				}
			}
		
		//Process Incoming UInt16 Data
		public void vProcessIoModuleUInt16ExData(UInt32 nHcaClass,  UInt32 nStateVariable, UInt32 nIndex, UInt16 nData,  UInt32 nExtendedData)
			{
			if (IOConfigModuleWnd != null)
				{
				IOConfigModuleWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(nHcaClass, nStateVariable, nIndex, nData,  nExtendedData));
				}
			}

		#endregion
		
		#region Public Methods
	
		//IO Module Viewmodel Accessor 
		public CIOModuleConfigViewModel	IOConfigModuleWnd
			{
			get
				{
				return m_cIOConfigWnd;
				}
			}
		#endregion
		}
	}
