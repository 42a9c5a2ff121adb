/*
 * Tests the kitchen through the test host: choosing a recipe book, picking a shape and filling,
 * cooking through the tap minigame and collecting the bread into the inventory's slots. Other
 * tests cover cooking when the bread slots fill up, unlocking ovens with gems, oven timers and
 * collection, buying books in the cookbook and starting a kitchen, and forced unlocks being saved.
 * Bread slots are read and set through BreadInventory, and unlocks through Recipes and HyperSave.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests : GameTest
{
    [Fact]
    public void BakeABun()
    {
        // Book 2 is unlocked in the save before the scene is built, so the recipe chooser offers
        // it.
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.Recipe_, 2, 1);
        OpenShop();
        Mixes table = scene.Table;

        // Choosing Book2 puts book 2 and its raw sprite in the first mix slot and closes the
        // chooser.
        Host.Tap(Find("Recipes"));
        Host.Tap(Find("Book2"));
        Assert.Equal(2, table.MixValues[0]);
        Assert.Same(Recipes.GetRecipe(2).RawSprite, table.SpriteMix[0].sprite);
        Assert.False(Find("RecipeChooser") != null);

        // The next button appears only once both a shape and a filling are picked.
        Host.Tap(Find("Feeling2"));
        Assert.False(table.nextButtonTap.gameObject.activeSelf);
        Host.Tap(Find("Filling3"));
        Assert.True(table.nextButtonTap.gameObject.activeSelf);

        // Five taps during cooking reach the Cook Ultimate Particle state and leave
        // TimeSetter.Current between 0.1 and 0.15.
        Host.Tap(Find("Cook"));
        for (int i = 0; i < 5; i++)
            Host.Tap(Find("TapArea"));
        Assert.Equal("Cook Ultimate Particle", table.TimeSetter.clipAnimator.lastStatePlayed);
        Assert.InRange(table.TimeSetter.Current, 0.1f, 0.15f);
        // The Cook animator flag is set by 7.8 seconds, and the finish sound has played by 8
        // seconds.
        Host.RunSeconds(7.8f);
        Assert.True(table.tableAnim.GetBool("Cook"));
        Host.RunSeconds(0.2f);
        Assert.Contains(RensaVia.AudioManagement.ACollectionType.FinishCooking, Hyper.Audio.played);

        // Three seconds later a frame plays no further animator state, so cooking has ended.
        Host.RunSeconds(3);
        table.TimeSetter.clipAnimator.lastStatePlayed = null;
        Host.RunFrames(1);
        Assert.Null(table.TimeSetter.clipAnimator.lastStatePlayed);
        // The bread, book 2's heart shape with chocolate filling, lands in slot 0 and is saved as
        // unlocked in PlayerPrefs. Oven 0 was never filled, so opening it adds nothing to slot 1.
        int product = Recipes.GetRecipe(2).GetProductID(eShape.Heart, eFilling.Chocolate);
        Assert.Equal(2, BreadInventory.GetSlotIngredientType(0));
        Assert.Equal(product, BreadInventory.GetSlotIngredientSubType(0));
        Assert.Equal(1, PlayerPrefs.GetInt("PASTRIE_UNLOCKED_BOOK_2_" + product));
        Assert.False(scene.Ovens[0].isFilled);
        scene.Ovens[0].Open();
        Assert.True(BreadInventory.isSlotEmpty(1));
        // The table is ready for the next mix, with the shop shown and the ingredient doors still
        // open.
        Assert.True(table.SpriteMix[0].enabled);
        Assert.True(scene.Shop.gameObject.activeSelf);
        Assert.False(table.ingredientDoors.GetBool("close"));
        AssertNoError();
    }

    [Fact]
    public void WithNoFreeBreadSlotTheTableTakesNothingAndTheDoorsClose()
    {
        OpenShop();
        // With slots 0 and 1 already holding bread, the cooked bread goes into slot 2, and then
        // the ingredient doors close.
        BreadInventory.SetSlotIngredientType(0, 1, 0);
        BreadInventory.SetSlotIngredientType(1, 1, 0);
        Host.Tap(Find("Feeling1"));
        Host.Tap(Find("Filling1"));
        Host.Tap(Find("Cook"));
        Host.RunSeconds(13);
        Assert.Equal(1, BreadInventory.GetSlotIngredientType(2));
        Assert.True(scene.Table.ingredientDoors.GetBool("close"));

        // With no free slot left, picking a shape leaves the second mix sprite as Empty.
        Host.Tap(Find("Feeling2"));
        Assert.Equal("Empty", scene.Table.SpriteMix[1].sprite.name);
        AssertNoError();
    }

    [Fact]
    public void OvensShowTheirStateUnlockForGemsAndOpenIntoAFreeSlot()
    {
        Build();
        Oven oven = scene.Ovens[1];
        // Oven 1 starts locked and shows its price of 2 gems, while oven 0 shows as empty.
        Assert.Equal("2 gems!", oven.timerLabel.text);
        Assert.Equal("Empty!", scene.Ovens[0].timerLabel.text);

        // With one gem the tap changes nothing; with two the oven unlocks and spends both.
        Inventory.Gems = 1;
        Host.Tap(oven.gameObject);
        Assert.True(oven.isLocked);
        Assert.Equal(1, Inventory.Gems);

        Inventory.Gems = 2;
        Host.Tap(oven.gameObject);
        Assert.False(oven.isLocked);
        Assert.Equal(0, Inventory.Gems);
        Assert.Equal("Empty!", oven.timerLabel.text);

        oven.TriggerNextOvenTime(3, eShape.Star, eFilling.Cream);
        // 125.5 seconds ahead reads as 2 m 5 s, that is 125 seconds, and a tap before the time is
        // up leaves the oven filled.
        oven.OpenTime = System.DateTime.Now.AddSeconds(125.5);
        Host.RunFrames(1);
        Assert.Equal("2 m 5 s", oven.timerLabel.text);
        Host.Tap(oven.gameObject);
        Assert.True(oven.isFilled);

        oven.OpenTime = System.DateTime.Now.AddSeconds(-1);
        Host.RunFrames(1);
        Assert.Equal("Ready!", oven.timerLabel.text);
        // Once the oven is ready, a tap moves the bread into the first free slot, which is slot 1
        // because slot 0 is taken, and the oven reads Empty! again.
        BreadInventory.SetSlotIngredientType(0, 1, 0);
        Host.Tap(oven.gameObject);
        Assert.Equal(3, BreadInventory.GetSlotIngredientType(1));
        Assert.Equal(Recipes.GetRecipe(3).GetProductID(eShape.Star, eFilling.Cream), BreadInventory.GetSlotIngredientSubType(1));
        Assert.Equal("Empty!", oven.timerLabel.text);
        AssertNoError();
    }

    [Fact]
    public void CookbookChoosesBuysAndStartsAKitchen()
    {
        Build();
        Host.Tap(Find("CookBookButton"));
        CookBook book = scene.CookBook;
        // Only the first book starts unlocked, and the cook button stays disabled until a slot is
        // chosen. Choosing a slot moves the selection background under it.
        Assert.False(book.slots[0].isLocked);
        Assert.All(book.slots.Skip(1), s => Assert.True(s.isLocked && s.lockedNode.activeSelf));
        Assert.False(book.CookButton.interactable);

        Host.Tap(Find("CookBookSlot2"));
        Assert.Same(book.slots[1].transform, book.selectedBG.parent);
        Assert.True(book.CookButton.interactable);

        // From 599 coins, the first purchase unlocks a second book and the next two taps unlock a
        // third, leaving 199 coins, which buy nothing more. With 200 coins the fourth book is
        // bought and the purchase button hides.
        Inventory.Coins = 599;
        Host.Tap(Find("BuyBook"));
        Assert.False(book.slots[1].isLocked);
        Assert.True(Recipes.IsTypeUnlocked(2));
        Assert.Equal(2, Recipes.GetTotalUnlockedBooks());
        Host.Tap(Find("BuyBook"));
        Host.Tap(Find("BuyBook"));
        Assert.True(book.slots[3].isLocked);
        Assert.Equal(199, Inventory.Coins);
        Inventory.Coins = 200;
        Host.Tap(Find("BuyBook"));
        Assert.Equal(4, Recipes.GetTotalUnlockedBooks());
        Assert.False(book.PurchaseButton.gameObject.activeSelf);

        // Cooking closes the cookbook and places a Kitchen2 instance under the minigames, where
        // the second minigame has three steps.
        Host.Tap(Find("CookBookCook"));
        Assert.False(book.gameObject.activeSelf);
        GameObject kitchen = Find("Kitchen2(Clone)");
        Assert.Same(scene.MiniGames.transform, kitchen.transform.parent);
        Assert.Equal(3, scene.MiniGames.MiniGames[1].TotalSteps);
        AssertNoError();
    }

    [Fact]
    public void ForcedUnlocksAreSavedAndRedrawTheSlot()
    {
        Build();
        Mixes table = scene.Table;
        RecipeData book = Recipes.GetRecipe(1);
        // On a fresh save, book 1 has only the round shape.
        Assert.Equal(new[] { eShape.Round }, book.GetUnlockedFeels());

        // The index-based unlocks add the star shape and the cream filling to book 1. They save
        // the shape under the paired RecipeFeeling key and redraw feeling slot 2 with the star
        // sprite, while book 2 still has at most one shape.
        table.UnlockFeelingAtIndex(2);
        table.UnlockFillingAtIndex(1);
        Assert.Equal(new[] { eShape.Round, eShape.Star }, book.GetUnlockedFeels());
        Assert.Equal(new[] { eFilling.Berry, eFilling.Cream }, book.GetUnlockedFills());
        Assert.Equal(1, HyperSave.GetPairedIntValue(HyperSaveNames.MixedKeys.RecipeFeeling, 1, (int)eShape.Star));
        Assert.Same(book.GetFeelSprite(eShape.Star), table.feelingSlots[2].renderer.sprite);
        Assert.Empty(Recipes.GetRecipe(2).GetUnlockedFeels().Skip(1));

        // ForceUnlock keeps the slot's id, unlocks book 3 and shows that book's sprite.
        MixSlot bread = table.breadSlot[0];
        bread.id = 3;
        bread.ForceUnlock();
        Assert.Equal(3, bread.id);
        Assert.True(Recipes.IsTypeUnlocked(3));
        Assert.Same(Recipes.GetRecipe(3).BookSprite, bread.renderer.sprite);
        AssertNoError();
    }
}
