/*
 * Drives whole serving flows through the scene and advances simulated time with Host to see what
 * follows. A bun is placed in a slot and dropped on a client, then coins, love, gifts, the gift
 * log and the golden heart react. BakeWhatIsOrdered forces a Result request and puts the matching
 * bun in slot 0. LastFlightSprite reads the sprite of the newest flying particle, which tells
 * which reward flew. Waits of about one second let pickups become collectable or bars settle
 * before asserting. Waits of six or seven seconds let a served client leave and be replaced.
 */
using UnityEngine;
using Xunit;

public class ServingTests : GameTest
{
    /// <summary>
    /// Puts into bread slot 0 the very product the client at the counter place ordered.
    /// </summary>
    int[] BakeWhatIsOrdered(int place)
    {
        Client client = Counter(place);
        // Forcing Result means only the exact book and product match, so the bun below is sure to
        // make the client happy.
        client.requestType = eRequests.Result;
        BreadInventory.SetSlotIngredientType(0, client.RecipeType, client.RecipeSubType);
        // Returns the pair so the caller drops the same book and product it baked.
        return new[] { client.RecipeType, client.RecipeSubType };
    }

    Sprite LastFlightSprite()
    {
        Transform particles = scene.Particles.transform;
        // The newest particle is the last child, so this reads the most recently started flight.
        return particles.GetChild(particles.childCount - 1).GetComponent<CurvedAnimation>().mRenderer.sprite;
    }

    [Fact]
    public void ServeAClient()
    {
        OpenShop();
        Client client = Counter(0);
        int[] bun = BakeWhatIsOrdered(0);

        // Arguments are the bun's book and product, then the counter place and the bread slot
        // holding the bun.
        Assert.True(scene.Clients.DropSlotIngredient(bun[0], bun[1], 0, 0));
        Host.RunFrames(1);
        Assert.True(scene.Clients.isHappy);
        Assert.InRange(ActiveCoins(scene), 8, 14);
        Assert.Contains("happy", client.mAnimator.triggersSet);
        // The counter place is freed at once. The used slot is emptied and becomes the first free
        // one.
        Assert.Null(Counter(0));
        Assert.True(BreadInventory.isSlotEmpty(0));
        Assert.Equal(0, BreadInventory.GetAvaiableSlot());
        Assert.Contains("Close", scene.Clients.ClientRequestBubble[0].triggersSet);

        // The happy face appears after half a second. Six seconds later the client is hidden, may
        // not appear again, and a different client stands at place 0.
        Host.RunSeconds(0.5f);
        Assert.True(scene.Requests.happyExpression.activeSelf);
        Host.RunSeconds(6);
        Assert.False(client.gameObject.activeSelf);
        Assert.False(client.canAppear);
        Assert.NotNull(Counter(0));
        Assert.NotSame(client, Counter(0));
        Assert.True(scene.Requests.orderSprite[1].activeSelf);
        AssertNoError();
    }

    [Fact]
    public void BoardCoinsAreCollectedOnlyOnceStopped()
    {
        Build();
        scene.Board.SpawnAtClient(new Vector3(0, 0, 0), 2, 1, 0);
        // The spawned pickups follow the board's existing children, so index 3 is the first of
        // them.
        GameObject coin = scene.Board.transform.GetChild(3).gameObject;
        Assert.Equal("Coin(Clone)", coin.name);

        // A tap right after spawning collects nothing; after 1.1 seconds the same tap collects one
        // coin and hides it.
        Host.Tap(coin);
        Assert.Equal(0, Inventory.Coins);
        Host.RunSeconds(1.1f);
        Host.Tap(coin);
        Assert.Equal(1, Inventory.Coins);
        Assert.False(coin.activeSelf);
        Assert.Same(scene.Particles.ParticleSprites[(int)ParticleManager.eParticleTarget.coins], LastFlightSprite());
        // Hovering the second pickup collects it too.
        Host.Hover(scene.Board.transform.GetChild(4).gameObject);
        Assert.Equal(2, Inventory.Coins);

        // A new spawn reuses the hidden coin instead of adding a child, so the count stays at 5.
        scene.Board.SpawnAtClient(new Vector3(0, 0, 0), 1, 0, 0);
        Assert.True(coin.activeSelf);
        Assert.Equal(5, scene.Board.transform.childCount);

        // The cheat adds 500 coins, 2 plus 500, and the total is also saved under "coins" in
        // PlayerPrefs.
        Host.Tap(Find("Cheat"));
        Assert.Equal(502, Inventory.Coins);
        Assert.Equal(502, PlayerPrefs.GetInt("coins"));
        AssertNoError();
    }

    [Fact]
    public void LoveFillsTheBarAndLevelsTheClientUp()
    {
        OpenShop();
        Client client = Counter(0);
        // Love 1 plus one happy serve gives 2, shown as a bar filled to 2/3, so the bar holds
        // three points.
        scene.Clients.SetClientLove(client.id, 1);
        int[] bun = BakeWhatIsOrdered(0);
        scene.Clients.DropSlotIngredient(bun[0], bun[1], 0, 0);
        Host.RunSeconds(1.2f);
        Assert.Equal(2, scene.Clients.GetClientLove(client.id));
        Assert.Equal(2f / 3, scene.Love.fillImage.fillAmount, 3);
        Assert.False(ClientsManager.TryingSpawningLove);
        Assert.Same(scene.Particles.ParticleSprites[(int)ParticleManager.eParticleTarget.love], LastFlightSprite());

        // Seven seconds let the served client leave and a new one take place 0.
        Host.RunSeconds(7);
        client = Counter(0);
        // From 2 the next serve fills the bar. Love resets to 0, the level rises to 1, a gift
        // appears and the bar empties.
        scene.Clients.SetClientLove(client.id, 2);
        bun = BakeWhatIsOrdered(0);
        scene.Clients.DropSlotIngredient(bun[0], bun[1], 0, 0);
        Host.RunSeconds(1.2f);
        Assert.Equal(0, scene.Clients.GetClientLove(client.id));
        Assert.Equal(1, scene.Clients.GetClientLoveLevel(client.id));
        Assert.True(scene.Gift.gameObject.activeSelf);
        Assert.Equal(0f, scene.Love.fillImage.fillAmount);
        AssertNoError();
    }

    [Fact]
    public void GiftsAreRedeemedAndListedInTheLog()
    {
        Build();
        // The gift carries client 2 and gift 0, as the unlock check below confirms; it can be
        // redeemed only after about a second.
        scene.Gift.TriggerMovement(new Vector3(0, 0, 0), new Vector3(0, -3, 0), 2, 0);
        Host.Tap(scene.Gift.gameObject);
        Assert.False(ClientsGifts.IsGiftUnlocked(2, 0));
        Host.RunSeconds(1.1f);
        Host.Tap(scene.Gift.gameObject);
        Assert.True(ClientsGifts.IsGiftUnlocked(2, 0));
        Assert.False(scene.Gift.gameObject.activeSelf);
        // Redeeming records the client and gift as the last unlocked in both GiftsLog and
        // TrinketBFD.
        Assert.Equal(2, GiftsLog.lastUnlockedClientID);
        Assert.Equal(0, GiftsLog.lastUnlockedClientGift);
        Assert.Equal(2, TrinketBFD.LastClient);
        scene.Gift.TriggerMovement(new Vector3(0, 0, 0), new Vector3(0, -3, 0), 6, 3);
        Host.RunSeconds(1.1f);
        Host.Tap(scene.Gift.gameObject);
        Assert.True(ClientsGifts.IsGiftUnlocked(6, 3));
        Assert.Equal(0, GiftsLog.lastUnlockedClientGift);
        Assert.All(scene.Clients.clients, c => Assert.NotNull(ClientsGifts.GetGiftDescription(c.id, 0)));
        // Client 4 gets a gift and is marked shown, and client 5 gets gift 1, so the log lines
        // below differ in avatar colour, picture and buttons.
        ClientsGifts.UnlockGift(4, 3);
        ClientsGifts.UnlockGift(5, 1);
        scene.Clients.TriggerClientShown(4);

        Host.Tap(Find("LogButton"));
        GiftSlotLine line = scene.GiftsLog.slots[2];
        // Client 2 owns only gift 0, so its second gift shows the missing sprite and cannot be
        // tapped. It was never shown, so its avatar is black.
        Assert.Equal(2, line.ClientID);
        Assert.Equal("Gift_0", line.ItemRenderer1.GiftImage.sprite.name);
        Assert.True(line.ItemRenderer1.mButton.interactable);
        Assert.Equal("trinket_missing", line.ItemRenderer2.GiftImage.sprite.name);
        Assert.False(line.ItemRenderer2.mButton.interactable);
        Assert.Equal("trinket_missing", line.PicRenderer.sprite.name);
        Assert.Equal(Color.black, line.NpcAvatar.color);
        Assert.Equal("Icon_Customer_2", line.NpcAvatar.sprite.name);
        Assert.Equal(Color.white, scene.GiftsLog.slots[4].NpcAvatar.color);
        Assert.Equal("Picture_4", scene.GiftsLog.slots[4].PicRenderer.sprite.name);
        Assert.Equal(Google2u.Customer_Trinkets.Instance.GetRow("Customer_2_Trinket_0")._EN, scene.GiftsLog.descriptionLabel.text);

        // The second page starts at client 5 and lights the second page index.
        Host.Tap(Find("NextPage"));
        Assert.Equal(5, scene.GiftsLog.slots[0].ClientID);
        Assert.True(scene.GiftsLog.MenuIndexes[1].activeSelf);
        // Button names count from 1, so Line1Gift2 is the second gift of the first line, trinket 1
        // of client 5.
        Host.Tap(Find("Line1Gift2"));
        Assert.Equal(Google2u.Customer_Trinkets.Instance.GetRow("Customer_5_Trinket_1")._EN, scene.GiftsLog.descriptionLabel.text);
        Assert.Equal(Color.black, scene.GiftsLog.GiftAvatar.color);
        AssertNoError();
    }

    [Fact]
    public void HeartCountsFiveTapsAndThePhotographReacts()
    {
        Build();
        HeartBFD heart = scene.Heart;
        GameObject goldenHeart = scene.Clients.goldenHearth;
        // The flag is set by hand here; closing the photograph at the end is what clears it.
        ClientsManager.TryingSpawningLove = true;
        goldenHeart.SetActive(true);
        // The first tap on the golden heart hides it and shows the tutorial hand.
        Host.Tap(goldenHeart);
        Assert.False(goldenHeart.activeSelf);
        Assert.True(heart.TutorialHand.activeSelf);
        // The first four taps set Tap and the fifth sets Click; the sixth adds nothing, so exactly
        // five triggers are recorded.
        for (int i = 0; i < 4; i++)
            Host.Tap(heart.gameObject);
        Assert.DoesNotContain("Click", heart.bfdAnimator.triggersSet);
        Host.Tap(heart.gameObject);
        Host.Tap(heart.gameObject);
        Assert.Equal(new[] { "Tap", "Tap", "Tap", "Tap", "Click" }, heart.bfdAnimator.triggersSet);

        // LastClient 3 decides which client the photograph features; that client gets
        // "first_time", level 1 and gift 4. Client 5 already owns a gift and gets "rest_times",
        // and client 4 gets nothing.
        TrinketBFD.LastClient = 3;
        ClientsGifts.UnlockGift(5, 4);
        Host.AnimationEvent(heart.gameObject, "OnAnimationFinished");
        Assert.False(heart.gameObject.activeSelf);
        Assert.True(scene.Photograph.gameObject.activeSelf);
        Assert.Equal(new[] { "first_time" }, scene.Photograph.clients[3].triggersSet);
        Assert.Equal(1, scene.Clients.GetClientLoveLevel(3));
        Assert.True(ClientsGifts.IsGiftUnlocked(3, 4));
        Assert.Equal(new[] { "rest_times" }, scene.Photograph.clients[5].triggersSet);
        Assert.Empty(scene.Photograph.clients[4].triggersSet);

        // On the second opening the hand stays hidden. The tap is recorded as the sixth trigger,
        // and the love flag stays set until the photo closes.
        goldenHeart.SetActive(true);
        Host.Tap(goldenHeart);
        Assert.False(heart.TutorialHand.activeSelf);
        Host.Tap(heart.gameObject);
        Assert.Equal("Tap", heart.bfdAnimator.triggersSet[5]);
        Assert.True(ClientsManager.TryingSpawningLove);
        Host.Tap(Find("ClosePhoto"));
        Assert.False(ClientsManager.TryingSpawningLove);
        Assert.False(scene.Photograph.gameObject.activeSelf);
        AssertNoError();
    }
}
