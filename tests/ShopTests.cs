/*
 * Covers the shop's open and closed cycle. The tests walk through the first opening and the waits
 * before later ones, the image each request kind shows, and closing once the three seated clients
 * are served. They also cover the bell that reopens early for coins, for free in the tutorial or
 * through an ad, saved state across a scene reload, and the scripted tutorial clients.
 * ServeWholeLine leaves only the three main clients able to appear and serves each one, so the
 * shop closes; it can run an action just before the last serve. Time checks compare NextClientTime
 * with DateTime.Now within small ranges, since the clock keeps running between setting and
 * reading.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void ShopOpensOnItsSchedule()
    {
        Build();

        Assert.True(ClientsManager.isShopOpen);
        Assert.Contains("Tutorial_Start", UnityEngine.Analytics.Analytics.recordedEvents);
        Assert.Contains("Open", scene.Clients.doorAnimator.triggersSet);
        Assert.True(Find("DoorLight") != null);
        Assert.False(scene.Table.ingredientDoors.GetBool("close"));
        // After the first build five clients are counted and may appear; three distinct main
        // clients start walking in.
        Assert.Equal(5, HyperSave.GetInt(HyperSaveNames.IntKeys.clientsCount));
        Assert.Equal(5, scene.Clients.clients.Count(c => c.canAppear));
        Assert.All(scene.Clients.mainClients, c => Assert.True(c.canAppear && c.walking));
        Assert.Equal(3, scene.Clients.mainClients.Distinct().Count());
        // The first reopening is set ten minutes ahead; the 9.9 lower bound allows for the time
        // the build took.
        Assert.InRange((ClientsManager.NextClientTime - DateTime.Now).TotalMinutes, 9.9, 10);

        // Four seconds let the three main clients reach their counter nodes and open their request
        // bubbles.
        Host.RunSeconds(4);

        for (int i = 0; i < 3; i++)
        {
            Assert.True(scene.Clients.MainClientNode[i].position == Counter(i).transform.position);
            Assert.False(Counter(i).walking);
            Assert.True(scene.Clients.ClientRequestBubble[i].gameObject.activeInHierarchy);
            Assert.Contains("Open", scene.Clients.ClientRequestBubble[i].triggersSet);
        }
        // The greeting must be one of the English generic lines.
        string greeting = scene.Clients.NpcBalloon.chat.label.text;
        Assert.Contains(Google2u.Generic_Lines.Instance.Rows, row => row._EN == greeting);
        AssertNoError();

        // Later trips: 20 and 30 minutes, then a whole 35 to 59.
        foreach (int minutes in new[] { 20, 30 })
        {
            scene.Clients.ForceTimeReset();
            // The lower bound allows a tenth of a minute to pass between the reset and the read.
            Assert.InRange((ClientsManager.NextClientTime - DateTime.Now).TotalMinutes, minutes - 0.1, minutes);
        }
        scene.Clients.ForceTimeReset();
        Assert.InRange((ClientsManager.NextClientTime - DateTime.Now).TotalMinutes, 34.9, 59);
    }

    [Fact]
    public void EachRequestShowsItsOwnImage()
    {
        OpenShop();
        ClientRequestsData requests = scene.Requests;
        RecipeData book = Recipes.GetRecipe(2);

        // Each setter below shows its own image on bubble 0 and hides the image of the previous
        // kind.
        requests.SetResultRequest(book, 0, book.products[4].GetSprite());
        Assert.True(requests.resultImage[0].gameObject.activeSelf);
        Assert.Same(book.products[4].GetSprite(), requests.resultImage[0].sprite);

        Assert.Same(requests.ingredientsTexture[2], requests.GetClientFillColor(book, eColor.Brown, 0));
        Assert.True(requests.textureImage[0].activeSelf);
        Assert.False(requests.resultImage[0].gameObject.activeSelf);

        requests.GetClientFeelSprite(book, eShape.Heart, 0);
        Assert.True(requests.shapeImage[0].enabled);
        Assert.Same(requests.clientShapeIngredientsSprite[1 + 3], requests.shapeImage[0].sprite);
        Assert.False(requests.textureImage[0].activeSelf);

        requests.SetShapeColorRequest(book, 0, eShape.Star, eColor.White);
        Assert.True(requests.shapeMixImage[0].gameObject.activeSelf);
        Assert.Same(requests.clientShapeMixIngredientsSprite[2 + 3], requests.shapeMixImage[0].sprite);
        Assert.Same(requests.ingredientsTexture[1], requests.colorMixImage[0].texture);

        // The book request shows the book's own sprite.
        requests.SetBookRequest(book, 0);
        Assert.True(requests.bookImage[0].gameObject.activeSelf);
        Assert.Same(book.BookSprite, requests.bookImage[0].sprite);
        Assert.False(requests.shapeMixImage[0].gameObject.activeSelf);

        requests.SetAnyRequest(book, 0);
        Assert.True(requests.anyResultImage[0].activeSelf);
        // Any also sets the bubble animator's AnyResult flag; switching back to Book hides the Any
        // image again.
        Assert.True(requests.orderBubbles[0].GetComponent<Animator>().GetBool("AnyResult"));
        Assert.False(requests.bookImage[0].gameObject.activeSelf);
        requests.SetBookRequest(book, 0);
        Assert.False(requests.anyResultImage[0].activeSelf);
        AssertNoError();
    }

    /// <summary>
    /// Serves the three seated clients one after the other with any bun, the rest of the line
    /// being gone.
    /// </summary>
    void ServeWholeLine(Action beforeLast = null)
    {
        // Only the main clients may appear, so after three serves nobody replaces them and the
        // line is empty.
        foreach (Client client in scene.Clients.clients)
            client.canAppear = scene.Clients.mainClients.Contains(client);
        for (int i = 0; i < 3; i++)
        {
            // The action runs while the last client still waits, before the shop closes.
            if (i == 2 && beforeLast != null)
                beforeLast();
            BreadInventory.SetSlotIngredientType(i, 1, 0);
            Assert.True(scene.Clients.DropSlotIngredient(1, 0, i, i));
            // Six seconds let each served client leave before the next serve.
            Host.RunSeconds(6);
        }
    }

    static string BellLabel(GameObject bell)
    {
        return bell.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text;
    }

    [Fact]
    public void ShopClosesWhenTheLineIsServedAndCountsDown()
    {
        OpenShop();
        // Tapping feeling, filling and cook before the last serve leaves the table busy. The
        // asserts below then show that closing clears the mix, stops cooking and looping audio,
        // and locks every slot.
        ServeWholeLine(() =>
        {
            Host.Tap(Find("Feeling1"));
            Host.Tap(Find("Filling1"));
            Host.Tap(Find("Cook"));
        });

        Assert.False(ClientsManager.isShopOpen);
        Assert.All(scene.Clients.ClientRequestBubble, b => Assert.False(b.gameObject.activeSelf));
        Assert.Contains("Close", scene.Clients.doorAnimator.triggersSet);
        Assert.Same(scene.Clients.closedStoreSnapshot, AudioMixerSnapshot.active);
        Assert.Null(Find("DoorLight"));
        Assert.False(scene.Table.SpriteMix[0].gameObject.activeSelf);
        Assert.Equal("Empty", scene.Table.SpriteMix[1].sprite.name);
        Assert.False(scene.Table.tableAnim.GetBool("Cook"));
        Assert.Empty(Hyper.Audio.looping);
        Assert.All(scene.Table.feelingSlots.Concat(scene.Table.fillingSlots), s => Assert.True(s.Locked));
        Assert.True(scene.Table.BellButton.activeInHierarchy);
        Assert.True(scene.WaitTime.gameObject.activeSelf);
        // A little under ten minutes remaining is shown as 9 m.
        Assert.Equal("Opens in: 9 m", scene.WaitTime.label.text);
        Assert.False(scene.Clients.bunnyAnimator.GetBool("IsSleeping"));
        // Pausing schedules one notification for the rest of the wait, about 590 to 600 seconds;
        // unpausing removes it.
        Host.Pause(true);
        Assert.InRange(Assert.Single(Hyper.Notifications.pending).seconds, 590, 600);
        Host.Pause(false);
        Assert.Empty(Hyper.Notifications.pending);

        // With 30 seconds left the label switches to seconds, and this close also puts the bunny
        // to sleep and shuts the ingredient doors.
        ClientsManager.NextClientTime = DateTime.Now.AddSeconds(30);
        scene.Clients.CloseShop();
        Host.RunFrames(1);
        Assert.Equal("Opens in: 29 s", scene.WaitTime.label.text);
        Assert.True(scene.Clients.bunnyAnimator.GetBool("IsSleeping"));
        Assert.True(scene.Table.ingredientDoors.GetBool("close"));
        AssertNoError();
    }

    [Fact]
    public void BellBuysAnEarlyOpening()
    {
        OpenShop();
        ServeWholeLine();
        GameObject bell = Find("Bell");
        // The label reads FREE on this first close.
        Assert.Equal("FREE", BellLabel(bell));

        // With zero coins the tap starts no bell effect; after adding 160 the tap takes 150 and
        // leaves 10.
        Host.Tap(bell);
        Assert.False(scene.BellEffect.BFDObject.activeSelf);

        Inventory.AddCoins(160);
        Host.Tap(bell);
        Assert.Equal(10, Inventory.Coins);
        Assert.Contains(RensaVia.AudioManagement.ACollectionType.Alarm, Hyper.Audio.played);
        Assert.True(scene.BellEffect.BFDObject.activeSelf);
        Assert.False(ClientsManager.isShopOpen);

        // The shop reopens only when the bell animation's event fires, which also hides the effect
        // and the wait timer.
        Host.AnimationEvent(scene.BellEffect.BFDObject, "TriggerClipCall");
        Assert.True(ClientsManager.isShopOpen);
        Assert.False(scene.BellEffect.BFDObject.activeSelf);
        Assert.False(scene.WaitTime.gameObject.activeSelf);
        AssertNoError();
    }

    [Fact]
    public void BellIsFreeInTheTutorialShowsItsPriceLaterAndMayOfferAnAd()
    {
        OpenShop();
        ServeWholeLine();
        GameObject bell = Find("Bell");
        // Turning the bell off and on refreshes its label, which now shows the price of 150.
        bell.SetActive(false);
        bell.SetActive(true);
        Assert.Equal("<sprite=0>150", BellLabel(bell));

        // While the tutorial is not over the bell opens the shop without taking coins.
        TutorialManager.isTutorialOver = false;
        Host.Tap(bell);
        Assert.True(scene.BellEffect.BFDObject.activeSelf);
        Assert.Equal(0, Inventory.Coins);

        TutorialManager.isTutorialOver = true;
        scene.Clients.CloseShop();
        // With an ad available, a tap may open the shop by spending the ad instead of coins.
        Hyper.Ads.MakeAdAvailableForTest(true);
        // The tap is retried with a label refresh each time, up to 100 tries, since one tap does
        // not open the shop on every try.
        for (int i = 0; i < 100 && !ClientsManager.isShopOpen; i++)
        {
            bell.SetActive(false);
            bell.SetActive(true);
            Host.Tap(bell);
        }
        Assert.True(ClientsManager.isShopOpen);
        Assert.False(Hyper.Ads.IsAdAvaible());
        Assert.Equal(0, Inventory.Coins);
    }

    [Fact]
    public void SavedStateCarriesOverASceneReload()
    {
        OpenShop();
        // Records the seated clients, their products and the next opening, then changes a slot,
        // love, a gift, an oven lock and a feeling. Each of these must come back after the reload.
        int[] seated = scene.Clients.mainClients.Select(c => c.id).ToArray();
        int[] products = scene.Clients.mainClients.Select(c => c.RecipeSubType).ToArray();
        DateTime nextOpening = ClientsManager.NextClientTime;
        BreadInventory.SetSlotIngredientType(1, 1, 4);
        scene.Clients.SetClientLove(seated[0], 2);
        ClientsGifts.UnlockGift(seated[0], 0);
        // Oven 1's lock value becomes 1; after the reload that oven shows "Empty!".
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.OvenLock_, 1, 1);
        scene.Table.UnlockFeelingAtIndex(1);

        // The unload ends the old scene's objects, so the build below creates new ones that must
        // read the saved values.
        Host.UnloadScene();
        Build();
        Host.RunSeconds(4);

        Assert.Equal(nextOpening, ClientsManager.NextClientTime);
        Assert.Equal(seated, scene.Clients.mainClients.Select(c => c.id).ToArray());
        Assert.Equal(products, scene.Clients.mainClients.Select(c => c.RecipeSubType).ToArray());
        Assert.Equal(4, BreadInventory.GetSlotIngredientSubType(1));
        Assert.Equal(2, scene.Clients.GetClientLove(seated[0]));
        Assert.True(ClientsGifts.IsGiftUnlocked(seated[0], 0));
        Assert.Equal("Empty!", scene.Ovens[1].timerLabel.text);
        // Unlocking feeling index 1 shows up as Heart among book 1's unlocked feels.
        Assert.Contains(eShape.Heart, Recipes.GetRecipe(1).GetUnlockedFeels());
        foreach (string name in new[] { "ShopOpen", "ShopClosed", "OnBellUsed" })
        {
            // Reads the private static events by reflection.
            var handlers = (Delegate)typeof(ClientsManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // A destroyed Unity object compares equal to null, so this fails if a handler from the
            // unloaded scene is still subscribed.
            Assert.All(handlers.GetInvocationList(), h => Assert.False(h.Target is UnityEngine.Object o && o == null));
        }
        AssertNoError();
    }

    [Fact]
    public void TutorialPassSeatsItsClients()
    {
        // The tutorial flags are set before Build so the intro tutorial runs from the start.
        TutorialManager.isIntroTutorial = true;
        TutorialManager.isFirstTutorial = true;
        TutorialManager.isTutorialOver = false;
        Build();
        Host.RunSeconds(2);

        // Until the tutorial starts no client, request bubble or feeling slot is shown.
        Assert.All(scene.Clients.clients, c => Assert.False(c.gameObject.activeSelf));
        Assert.All(scene.Clients.ClientRequestBubble, b => Assert.False(b.gameObject.activeSelf));
        Assert.All(scene.Table.feelingSlots, s => Assert.False(s.gameObject.activeSelf));

        scene.Clients.TriggerTutorialStart();
        Host.RunSeconds(2);
        // The first tutorial client is scripted as client 0 asking for book 1, product 2 as a
        // Result.
        Client first = Counter(0);
        Assert.Equal(0, first.id);
        Assert.Equal(1, first.RecipeType);
        Assert.Equal(2, first.RecipeSubType);
        Assert.Equal(eRequests.Result, first.requestType);
        Assert.Same(Recipes.GetRecipe(1).products[2].GetSprite(), scene.Requests.resultImage[0].sprite);
        Assert.True(scene.Table.feelingSlots[0].gameObject.activeSelf);
        Assert.True(ClientsManager.isShopOpen);

        BreadInventory.SetSlotIngredientType(0, 1, 2);
        scene.Clients.DropSlotIngredient(1, 2, 0, 0);
        Host.RunSeconds(8);
        // After that client is served, a second start saves a client count of 3 and seats client 1
        // at place 0.
        scene.Clients.TriggerTutorialStart();
        Assert.Equal(3, HyperSave.GetInt(HyperSaveNames.IntKeys.clientsCount));
        Assert.Equal(1, Counter(0).id);

        // A fresh component hands out its first seven tutorial requests in this fixed order.
        var tutorial = new GameObject("Requests").AddComponent<ClientRequestsData>();
        Assert.Equal(new[] { eRequests.Color, eRequests.Result, eRequests.Shape, eRequests.ColorShape, eRequests.Color, eRequests.Result, eRequests.Result },
            Enumerable.Range(0, 7).Select(i => tutorial.GetTutorialRequest()).ToArray());
        AssertNoError();
    }
}
