/*
 * Checks the game's rules directly against a scene prepared by the GameTest base. The rules
 * covered are request matching and its coin payout, how often each request kind is drawn, the free
 * bread slot search, coin and gem purchases, the love level cap and the gift log's page wrap. Most
 * tests start with OpenShop or Build and end with AssertNoError. Between those calls they read and
 * write static state such as Inventory, BreadInventory and ClientsManager directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the game's play rests on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void RequestRulesDecideHappyOrSad()
    {
        OpenShop();
        Client client = Counter(0);
        // The client keeps book 1, product 5 as its order for every case below; only the request
        // kind changes per case.
        client.FillData(1, 5, eRequests.Result);
        // Turns on the Any flag on bubble 0 here, so the check after the loop shows that serving
        // turned it back off.
        scene.Requests.SetAnyRequest(Recipes.GetRecipe(1), 0);
        // Each case is a request kind, the book and product handed over, and whether the client
        // should be happy. For Result only book 1 with product 5 passes, and changing either value
        // fails; Book passes on book 1 whatever the product.
        var cases = new (eRequests kind, int book, int product, bool happy)[]
        {
            (eRequests.Result, 1, 5, true), (eRequests.Result, 1, 4, false), (eRequests.Result, 2, 5, false),
            (eRequests.Book, 1, 0, true), (eRequests.Book, 2, 5, false),
            (eRequests.Color, 2, 2, true), (eRequests.Color, 1, 4, false),
            (eRequests.Shape, 3, 3, true), (eRequests.Shape, 1, 2, false),
            (eRequests.ColorShape, 4, 5, true), (eRequests.ColorShape, 1, 3, false), (eRequests.ColorShape, 1, 2, false),
            (eRequests.Any, 3, 0, true)
        };
        foreach (var c in cases)
        {
            client.requestType = c.kind;
            // Coins are counted before each serve, so the difference isolates one payout: 8 to 14
            // coins when happy, exactly 1 when sad.
            int coins = ActiveCoins(scene);
            client.GiveFood(c.book, c.product, 0, 0);
            Assert.True(c.happy == scene.Clients.isHappy, c.kind + " with book " + c.book + " product " + c.product);
            if (c.happy)
                Assert.InRange(ActiveCoins(scene) - coins, 8, 14);
            else
                Assert.Equal(1, ActiveCoins(scene) - coins);
        }
        Assert.False(scene.Requests.orderBubbles[0].GetComponent<Animator>().GetBool("AnyResult"));
        // The last case is Any and happy, so "happy" is the last trigger set.
        Assert.Equal("happy", client.mAnimator.triggersSet.Last());
        AssertNoError();
    }

    [Fact]
    public void CommonRequestsReachEveryKindWithoutError()
    {
        ClientRequestsData requests = new GameObject("Requests").AddComponent<ClientRequestsData>();
        // A fixed seed makes the 3000 draws repeatable; 2600 to 2800 Result draws means roughly 87
        // to 93 percent.
        Random.InitState(1);
        var drawn = Enumerable.Range(0, 3000).Select(i => requests.GetCommonRequest()).ToList();
        Assert.InRange(drawn.Count(r => r == eRequests.Result), 2600, 2800);
        foreach (eRequests kind in new[] { eRequests.Color, eRequests.Shape, eRequests.ColorShape })
            Assert.Contains(kind, drawn);
        Assert.True(drawn.Count(r => r == eRequests.ColorShape) > drawn.Count(r => r == eRequests.Shape));

        // Without ToList the query runs again for each assert below, so each check draws its own
        // 3000 uncommon requests.
        var uncommon = Enumerable.Range(0, 3000).Select(i => requests.GetUncommonRequest()).Distinct();
        Assert.Equal(7, uncommon.Count());
        Assert.DoesNotContain(eRequests.Book, uncommon);
        AssertNoError();
    }

    [Fact]
    public void FreeBreadSlotSearch()
    {
        // All three slots are filled, so the search returns -1 for no free slot.
        for (int i = 0; i < 3; i++)
            BreadInventory.SetSlotIngredientType(i, 1, 0);
        Assert.Equal(-1, BreadInventory.GetAvaiableSlot());
        Assert.False(BreadInventory.AreSlotsAvaiable());

        // Emptying slot 1 makes it the only free slot, and so the one returned.
        BreadInventory.EmptySlot(1);
        Assert.Equal(1, BreadInventory.GetAvaiableSlot());
        Assert.True(BreadInventory.AreSlotsAvaiable());
    }

    [Fact]
    public void PurchasesNeedEnoughCoinsOrGems()
    {
        // Both balances sit one short of the price; failed purchases must leave them unchanged.
        Inventory.Coins = 199;
        Inventory.Gems = 1;
        Assert.False(Inventory.PurchaseWithCoins(200));
        Assert.False(Inventory.PurchaseWithGems(2));
        Assert.Equal(199, Inventory.Coins);
        Assert.Equal(1, Inventory.Gems);

        Inventory.AddCoins(1);
        // Exactly enough coins buys the item and leaves zero.
        Assert.True(Inventory.PurchaseWithCoins(200));
        Assert.Equal(0, Inventory.Coins);
    }

    [Fact]
    public void LoveIsCappedAtLevelFour()
    {
        OpenShop();
        // Picks the first place among 0 to 2 whose client id differs from the place index, so a
        // mix-up of place and id would fail the checks below.
        int place = Enumerable.Range(0, 3).First(i => Counter(i).id != i);
        Client client = Counter(place);
        int levelUps = 0;
        // Counts level-up events; it is removed before the asserts so the static event does not
        // keep it after this test.
        ClientsManager.ClientManagerIDCall count = id => levelUps++;
        ClientsManager.OnClientLevelUp += count;
        // From level 3, two level-ups reach 4 and raise only one event, because the second is held
        // at the cap.
        scene.Clients.SetClientLoveLevel(client.id, 3);
        scene.Clients.LevelUp(client.id);
        scene.Clients.LevelUp(client.id);
        ClientsManager.OnClientLevelUp -= count;
        Assert.Equal(4, scene.Clients.GetClientLoveLevel(client.id));
        Assert.Equal(1, levelUps);

        // An Any request accepts the bun in slot 0, so the drop is a happy serve to a client
        // already at level 4.
        client.requestType = eRequests.Any;
        BreadInventory.SetSlotIngredientType(0, 1, 0);
        scene.Clients.DropSlotIngredient(1, 0, place, 0);
        Assert.True(scene.Clients.goldenHearth.activeSelf);
        Host.RunSeconds(1);
        Assert.Equal(0, scene.Clients.GetClientLove(client.id));
        AssertNoError();
    }

    [Fact]
    public void GiftLogPagesWrapAround()
    {
        Build();
        Host.Tap(Find("LogButton"));
        GiftsLog log = scene.GiftsLog;
        // Two steps forward return to client 0, and one step back from there lands on clients 5 to
        // 9. This shows the log holds two pages of five lines.
        log.NextPage();
        log.NextPage();
        Assert.Equal(0, log.slots[0].ClientID);
        Assert.True(log.MenuIndexes[0].activeSelf);
        log.PreviousPage();
        Assert.Equal(5, log.slots[0].ClientID);
        Assert.Equal(9, log.slots[4].ClientID);
        Assert.False(log.MenuIndexes[0].activeSelf);
        AssertNoError();
    }
}
