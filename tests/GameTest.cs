using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean state: the previous scene unloaded, PlayerPrefs cleared, the
/// tutorial flags and the game's static state at their defaults, no error logged.
/// </summary>
public abstract class GameTest
{
    protected BakeryScene scene;

    protected GameTest()
    {
        Host.UnloadScene();
        PlayerPrefs.DeleteAll();
        TutorialManager.isIntroTutorial = false;
        TutorialManager.isFirstTutorial = false;
        TutorialManager.isSecondTutorial = false;
        TutorialManager.isRankingTutorial = false;
        TutorialManager.isTutorialOver = true;
        ClientsManager.TryingSpawningLove = false;
        ClientsManager.isShopOpen = false;
        GiftsLog.lastUnlockedClientID = -1;
        GiftsLog.lastUnlockedClientGift = -1;
        TrinketBFD.LastClient = -1;
        CameraDrag.Locked = false;
        Hyper.Ads.MakeAdAvailableForTest(false);
        Host.ClearErrors();
        Random.InitState(7);
    }

    /// <summary>
    /// Builds the start's scene and runs its first frame: on a fresh save the shop opens.
    /// </summary>
    protected BakeryScene Build()
    {
        scene = BakeryScene.Build();
        Host.RunFrames(1);
        return scene;
    }

    /// <summary>
    /// Opens the shop and waits until the first three clients stand at the counter.
    /// </summary>
    protected BakeryScene OpenShop()
    {
        Build();
        Host.RunSeconds(4);
        return scene;
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected Client Counter(int place)
    {
        return scene.Clients.mainClients[place];
    }

    protected static int ActiveCoins(BakeryScene scene)
    {
        return Enumerable.Range(0, scene.Board.transform.childCount).Count(i => scene.Board.transform.GetChild(i).gameObject.activeSelf);
    }

    protected static void AssertNoError()
    {
        Assert.Empty(Host.Errors);
    }
}
