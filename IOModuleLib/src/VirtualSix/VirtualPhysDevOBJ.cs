/*
 * A plain mutable record for one physical I/O device, typed with the module and expansion card
 * enums from the module database namespace. It identifies and names the device and holds separate
 * enable flags for four input and four output ranges, with no logic or checks.
 */
namespace VirtualSix
{
   public class VirtualPhysDevOBJ
   {
      public nsIOModuleDatabase.EIOModuleType ModuleType { get; set; }
      public nsIOModuleDatabase.EEmmaExpansionCardType ExpansionCardType { get; set; }
      public ushort ExpansionSlotIndex { get; set; }
      public string ShortName { get; set; }
      public string Description { get; set; }
      public ushort SerialNumber { get; set; }
      public ushort VersionNumber { get; set; }
      public bool InRangeEnabled1 { get; set; }
      public bool InRangeEnabled2 { get; set; }
      public bool InRangeEnabled3 { get; set; }
      public bool InRangeEnabled4 { get; set; }
      public bool OutRangeEnabled1 { get; set; }
      public bool OutRangeEnabled2 { get; set; }
      public bool OutRangeEnabled3 { get; set; }
      public bool OutRangeEnabled4 { get; set; }
   }
}
