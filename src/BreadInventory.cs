/*
 * Keeps bread slot state in the save. Each slot stores an ingredient type and a subtype, with type
 * 0 meaning empty, and slots from 3 up also store an unlock flag of 1.
 */
using UnityEngine;

public static class BreadInventory {

    private static int limit = 3;
    public static bool IsSlotUnlocked(int slot)
    {
        
        // Slots 0–2 count as unlocked without reading any saved flag.
        if (slot < 3) return true;

        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.Slot_, slot) == 1;
    }
    
    public static bool isSlotEmpty(int slot)
    {
        return GetSlotIngredientType(slot) == 0; 
    }

    /// <summary>
    /// Both keys are cleared, so the slot reads as empty and no old subtype is left behind.
    /// </summary>
    public static void EmptySlot(int slotID)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientType_, slotID, 0);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientSubType_, slotID, 0);
    }

    public static int GetSlotIngredientType(int slot)
    {
        
        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientType_, slot);
    }

    public static int GetSlotIngredientSubType(int slot)
    {
        
        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientSubType_, slot);
    }

    public static void SetSlotIngredientType(int slot,int type,int subType)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientType_, slot, type);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.SlotIngredientSubType_, slot, subType);
    }

    public static void UnlockSlot(int slot)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.Slot_, slot, 1);
    }

    public static bool AreSlotsAvaiable()
    {
        return GetAvaiableSlot() >= 0;

    }

    /// <summary>
    /// Scans from slot 0 and returns the first empty slot, stopping at the first locked one. With
    /// limit at 3, only slots 0–2 are scanned, and they always count as unlocked. The result is
    /// therefore the first empty one among them, or -1 when all three hold bread.
    /// </summary>
    public static int GetAvaiableSlot()
    {
        for (int i = 0; i < limit; i++)
        {
            if (!IsSlotUnlocked(i)) return -1;
            
            if (isSlotEmpty(i)) return i;
            
        }

        return -1;
    }

}
