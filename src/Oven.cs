/*
 * Runs one oven slot. Its lock and fill state lives in HyperSave under its id, and its ready time
 * lives in DateEvents under a key built from that id. Every fixed update redraws it as locked, as
 * cooking with a countdown or Ready, or as empty. Tapping a locked oven tries to buy it for 2
 * gems; tapping an unlocked, filled oven whose time has passed calls Open, which clears the fill
 * flag and puts the product into BreadInventory. TriggerNextOvenTime saves the bread, shape and
 * filling values that Open later reads back.
 */
using System;
using TMPro;
using UnityEngine;

public class Oven : MonoBehaviour
{
    public GameObject OvenLockedNode;
    public GameObject OvenEmptyNode;
    public GameObject OvenCookingNode;
    public TextMeshProUGUI timerLabel;

    public int id;

    /// <summary>
    /// Cache flag for OpenTime: the getter reads DateEvents once and reuses the value, and the
    /// setter writes through and clears the flag so the next read reloads it.
    /// </summary>
    private bool refreshDate;
    private DateTime _OpenTime;
    public DateTime OpenTime
    {
        get
        {
            if (!refreshDate)
            {
                _OpenTime = DateEvents.GetDate("OVENTIMER_" + id);
                refreshDate = true;
            }
            return _OpenTime;
        }
        set
        {
            DateEvents.UpdateDatePair("OVENTIMER_" + id, value);
            refreshDate = false;
        }
    }

    private void Start()
    {
        DrawOven();
    }

    private void FixedUpdate()
    {
        DrawOven();
    }

    public bool isFilled
    {
        get
        {
            return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenFill_, id) != 0;
        }
    }
    public bool isLocked
    {
        get
        {
            // Oven 0 can never be locked; every other oven stays locked until its OvenLock_ value
            // is non-zero.
            if (id == 0)
                return false;

            return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenLock_, id) == 0;
        }
    }

    public void OnTap()
    {
        if (!isLocked)
        {
            if (OpenTime < DateTime.Now)
                if (isFilled)
                    Open();
        }
        else
        {
            // The lock flag is written only if the gem purchase succeeds; the oven is redrawn
            // either way.
            if (Inventory.PurchaseWithGems(2))
                HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenLock_, id, 1);
            DrawOven();
        }
    }

    public delegate void OvenEvent(Oven oven);
    public event OvenEvent OnFinished;
    public event OvenEvent OnOpened;
    /// <summary>
    /// Reads the saved bread, shape and filling indexes and puts the matching product into the
    /// first free bread slot. If no slot is free, the product is lost, but the oven is still
    /// emptied. An empty oven gives nothing.
    /// </summary>
    public void Open()
    {
        if (!isFilled)
            return;

        if (OnOpened != null)
            OnOpened(this);

        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenFill_, id, 0);

        int rID = HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenBreadValue_, id);
        int feel = HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenFeelValue_, id);
        int filling = HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenFillValue_, id);

        RecipeData r = Recipes.GetRecipe(rID);
        // The stored shape and filling values are used as positions in the recipe's RecipeShapes
        // and RecipeFillings lists.
        SingleProduct product = r.GetProduct(r.RecipeShapes[feel], r.RecipeFillings[filling]);

        int availableSlot = BreadInventory.GetAvaiableSlot();

        if (availableSlot >= 0)
            BreadInventory.SetSlotIngredientType(availableSlot, r.id, r.GetProductID(r.RecipeShapes[feel], r.RecipeFillings[filling]));

        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenFill_, id, 0);
    }

    public void TriggerNextOvenTime(int breadID, eShape feel, eFilling filling)
    {
        // The open time is set to the current moment, so a filled oven already counts as ready on
        // its next check.
        OpenTime = DateTime.Now.AddSeconds(0.0d);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenFill_, id, 1);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenBreadValue_, id, breadID);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenFeelValue_, id, (int)feel);
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenFillValue_, id, (int)filling);
    }

    private void DrawOven()
    {
        if (isLocked)
        {
            // Nodes and labels are switched only when the state changes, so the price label is not
            // rewritten every fixed update.
            if (!OvenLockedNode.activeSelf)
            {
                OvenLockedNode.SetActive(true);
                timerLabel.text = "2 gems!";
            }
            return;
        }

        if (OvenLockedNode.activeSelf)
            OvenLockedNode.SetActive(false);

        if (isFilled)
        {
            if (!OvenCookingNode.activeSelf)
            {
                OvenEmptyNode.SetActive(false);
                OvenCookingNode.SetActive(true);
            }

            // OnFinished is raised on every fixed update while the oven stays filled and past its
            // time, not just once.
            if (OpenTime < DateTime.Now)
            {
                if (OnFinished != null)
                    OnFinished(this);
                timerLabel.text = "Ready!";
            }
            else
            {
                TimeSpan time = OpenTime - DateTime.Now;

                // For example, 90 seconds left shows "1 m 30 s" and 45 seconds shows "45 s".
                if (time.TotalMinutes > 1)
                    timerLabel.text = time.Minutes + " m " + time.Seconds + " s";
                else
                    timerLabel.text = time.Seconds + " s";
            }
        }
        else
        {
            if (!OvenEmptyNode.activeSelf)
            {
                OvenCookingNode.SetActive(false);
                OvenEmptyNode.SetActive(true);
                timerLabel.text = "Empty!";
            }
        }
    }
}
