/*
 * Tests the game's interface pieces through the test host: the chat box, the canvas stars,
 * messages and popups, camera dragging, particle flights, small movement and relay components, a
 * timeline track that edits camera targets, and the translated text tables. Most tests build the
 * scene through the base class, drive it with host taps, drags, frames and seconds, and then check
 * component state. Tests that skip Build create their own objects on top of the state the base
 * constructor leaves: an unloaded scene, cleared prefs and default static flags. Most end by
 * checking that no error was logged, and the text-table test counts the errors it expects.
 */
using System.Collections.Generic;
using Com.LuisPedroFonseca.ProCamera2D;
using Google2u;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using UnityEngine.UI;
using Xunit;

public class InterfaceTests : GameTest
{
    [Fact]
    public void ChatTypesALetterAFrameAndClosesOnTap()
    {
        Build();
        Chat chat = scene.Chat;
        ChatContainer bunny = chat.container[0];
        ChatContainer client = chat.container[1];
        bool closed = false;

        // TiggerChat shows the bunny container and the blocker at once. After two frames two
        // letters are visible, and a tap while the text is still typing reveals all five letters
        // of Hello instead of closing the chat.
        chat.TiggerChat(eChatContainer.Bunny, "Hello", () => closed = true);
        Assert.True(chat.blocker.gameObject.activeSelf);
        Host.RunFrames(2);
        Assert.Equal(2, bunny.label.maxVisibleCharacters);
        Host.Tap(bunny.gameObject);
        Assert.Equal(5, bunny.label.maxVisibleCharacters);
        // A tap after the text is complete closes the chat: it runs the callback, hides the
        // container and the blocker, and plays the menu tap sound last.
        Host.RunSeconds(0.2f);
        Host.Tap(bunny.gameObject);
        Assert.True(closed);
        Assert.False(bunny.gameObject.activeSelf);
        Assert.False(chat.blocker.gameObject.activeSelf);
        Assert.Equal(RensaVia.AudioManagement.ACollectionType.MenuTap, Hyper.Audio.played[Hyper.Audio.played.Count - 1]);

        bool lockedClosed = false;
        // With the fifth argument true, taps are ignored, so the callback never runs and the
        // client container stays shown.
        chat.TiggerChat(eChatContainer.Client, "Hi", () => lockedClosed = true, null, true);
        Host.RunSeconds(0.5f);
        Host.Tap(client.gameObject);
        Assert.False(lockedClosed);
        Assert.True(client.gameObject.activeSelf);

        // Opening a chat in the other container hides the client container that was still up, so
        // the two are not shown together here.
        chat.TiggerChat(eChatContainer.Bunny, "Again");
        Assert.False(client.gameObject.activeSelf);
        Assert.True(bunny.gameObject.activeSelf);
        AssertNoError();
    }

    [Fact]
    public void CanvasShowsStarsMessagesAndPopups()
    {
        Build();
        CanvasManager canvas = scene.Canvas;
        // On a fresh save the first star is empty and the second is hidden.
        Assert.Equal(0f, canvas.stars[0].fillAmount);
        Assert.False(canvas.stars[1].gameObject.activeSelf);
        // At shop level 1 with 5 experience, the first star is full, the second shows 0.2 and the
        // third is hidden. At 25 experience the second star is hidden again while the first stays
        // shown.
        HyperSave.SetInt(HyperSaveNames.IntKeys.shopLevel, 1);
        HyperSave.SetInt(HyperSaveNames.IntKeys.shopExperience, 5);
        canvas.EnableStars();
        Assert.Equal(1f, canvas.stars[0].fillAmount);
        Assert.Equal(0.2f, canvas.stars[1].fillAmount, 3);
        Assert.False(canvas.stars[2].gameObject.activeSelf);
        HyperSave.SetInt(HyperSaveNames.IntKeys.shopExperience, 25);
        canvas.EnableStars();
        Assert.True(canvas.stars[0].gameObject.activeSelf);
        Assert.False(canvas.stars[1].gameObject.activeSelf);

        canvas.EnableMessage(eCanvasMessage.NewBook);
        Assert.NotNull(Find("Message_NewBook"));
        bool ended = false;
        // The winner screen appears between 1.6 and 1.8 seconds after EndScreenDelayed. The
        // callback waits for OnNextTap, not for the delay.
        canvas.EndScreenDelayed(() => ended = true, eRank.Gold);
        Host.RunSeconds(1.6f);
        Assert.False(canvas.winnerUI.gameObject.activeSelf);
        Host.RunSeconds(0.2f);
        Assert.True(canvas.winnerUI.gameObject.activeSelf);
        Assert.False(ended);
        canvas.winnerUI.OnNextTap();
        Assert.True(ended);
        canvas.EnableEvolution();
        Assert.True(canvas.upgradePanelLetter.activeSelf);

        // For product 4 of book 1 the popup shows that product's sprite, the text Barely edible
        // and the first tab colour.
        BFD_NewIngredient popup = canvas.newIngredientBfd;
        Sprite bun = Recipes.GetRecipe(1).products[4].GetSprite();
        popup.EnableBFD(bun);
        Assert.Same(bun, popup.BreadPreview.sprite);
        Assert.Equal("Barely edible", popup.label.text);
        Assert.Equal(popup.BfdTabColors[0], popup.colorRenderer.color);
        // The shop and the log button are hidden first, so the test can see BackToShop turn both
        // back on. For BackToKitchen the test only checks that the popup closes.
        scene.Shop.gameObject.SetActive(false);
        canvas.logButton.gameObject.SetActive(false);
        Host.Tap(Find("BackToShop"));
        Assert.False(popup.gameObject.activeSelf);
        Assert.True(scene.Shop.gameObject.activeSelf);
        Assert.True(canvas.logButton.gameObject.activeSelf);
        popup.EnableBFD(bun);
        Host.Tap(Find("BackToKitchen"));
        Assert.False(popup.gameObject.activeSelf);

        canvas.PlayMenuSound();
        Assert.Equal(RensaVia.AudioManagement.ACollectionType.MenuTap, Hyper.Audio.played[Hyper.Audio.played.Count - 1]);
        AssertNoError();
    }

    [Fact]
    public void CameraDragMovesAgainstTheFingerAndSlides()
    {
        Build();
        Transform cam = scene.CameraDrag.mCamera.transform;
        // Starting from x -10, a drag of -100 leaves the camera between 5.05 and 5.2, so it moves
        // opposite to the finger. The next half second of sliding carries it on to between 5.4 and
        // 6.
        cam.position = new Vector3(-10, 0, -10);
        Host.Drag(cam.gameObject, -100);
        Assert.InRange(cam.position.x, 5.05f, 5.2f);
        Host.RunSeconds(0.5f);
        Assert.InRange(cam.position.x, 5.4f, 6f);

        // A much longer drag ends at exactly 10 instead of going further, so the position is held
        // there.
        Host.Drag(cam.gameObject, -400);
        Assert.Equal(10, cam.position.x);

        // The static Locked flag, which the base constructor resets, makes a drag leave the camera
        // where it is.
        CameraDrag.Locked = true;
        Host.Drag(cam.gameObject, 400);
        Assert.Equal(10, cam.position.x);
        AssertNoError();
    }

    [Fact]
    public void ParticlesFlyToTheirTargetAndReturnToThePool()
    {
        Build();
        ParticleManager particles = scene.Particles;
        Transform target = particles.ParticleTargets[(int)ParticleManager.eParticleTarget.book];
        int arrived = 0;
        // A single particle reaches its target between 0.4 and 0.6 seconds and runs the arrival
        // callback exactly once.
        particles.SpawnParticle(Vector3.zero, null, target, () => arrived++);
        Host.RunSeconds(0.4f);
        Assert.Equal(0, arrived);
        Host.RunSeconds(0.2f);
        Assert.Equal(1, arrived);
        // The flight object is the manager's last child. On arrival it is within 0.5 of the
        // target, deactivated and held in currencyPool.
        GameObject flight = particles.transform.GetChild(particles.transform.childCount - 1).gameObject;
        Assert.True((target.position - flight.transform.position).magnitude < 0.5f);
        Assert.False(flight.activeSelf);
        Assert.Single(particles.currencyPool);

        int interval = 0, end = 0;
        // Three particles spaced 0.1 seconds apart give two interval calls and one end call within
        // a second, after which the pool holds three objects.
        particles.SpawnBunch(3, Vector3.zero, null, ParticleManager.eParticleTarget.coins, 0.1f, () => end++, () => interval++);
        Host.RunSeconds(1);
        Assert.Equal(2, interval);
        Assert.Equal(1, end);
        Assert.Equal(3, particles.currencyPool.Count);

        // The Stars type uses emitters[1], which ends up at the given position having emitted the
        // requested count of 3.
        scene.Emitters.EmmitAtPosition(eEmitterType.Stars, new Vector3(1, 2, 0), 3);
        Assert.Equal(3, scene.Emitters.emitters[1].emittedCount);
        Assert.True(new Vector3(1, 2, 0) == scene.Emitters.emitters[1].transform.position);
        AssertNoError();
    }

    [Fact]
    public void MovingBehaviours()
    {
        var background = new GameObject("Background");
        RawImage raw = background.AddComponent<RawImage>();
        background.AddComponent<MoveUVRect>();
        SpriteRenderer sprite = background.AddComponent<SpriteRenderer>();
        background.AddComponent<MoveUVMaterial>();
        var button = new GameObject("Button");
        button.AddComponent<MoveBtnsIphoneX>().offsetVale = new[] { 50f };
        // After ten frames, MoveUVRect has moved the uvRect x by 0.05 and MoveUVMaterial the
        // material offset y by 0.01. At the starting resolution, MoveBtnsIphoneX leaves the button
        // at the origin.
        Host.RunFrames(10);
        Assert.Equal(0.05f, raw.uvRect.x, 4);
        Assert.Equal(0.01f, sprite.material.mainTextureOffset.y, 4);
        Assert.True(button.transform.localPosition == Vector3.zero);
        // The tall resolution is set before the new component's first frame, so that frame raises
        // it by offsetVale[0], 50 units. The resolution goes back to 1080 by 1920 at once because
        // the base constructor does not set Screen.
        Screen.SetResolution(1125, 2436, true);
        var shifted = new GameObject("Shifted");
        shifted.AddComponent<MoveBtnsIphoneX>().offsetVale = new[] { 50f };
        Host.RunFrames(1);
        Screen.SetResolution(1080, 1920, true);
        Assert.True(shifted.transform.localPosition == Vector3.up * 50f);

        var list = new GameObject("Feelings");
        var items = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            items.Add(new GameObject("Item" + i));
            items[i].transform.SetParent(list.transform);
        }
        NavigationArrows arrows = list.AddComponent<NavigationArrows>();
        arrows.feelsIngredients = new List<GameObject>(items);
        // RightArrow rotates the list so item 0 moves to the end, both in the list and in sibling
        // order (index 2). LeftArrow restores both.
        arrows.RightArrow();
        Assert.Equal(new[] { items[1], items[2], items[0] }, arrows.feelsIngredients);
        Assert.Equal(2, items[0].transform.GetSiblingIndex());
        arrows.LeftArrow();
        Assert.Equal(items, arrows.feelsIngredients);
        Assert.Equal(0, items[0].transform.GetSiblingIndex());
        AssertNoError();
    }

    [Fact]
    public void RelayBehaviours()
    {
        Build();
        var relay = new GameObject("Relay");
        // The relay starts inactive so that activating it fires OnEnableCall, which adds 10 to
        // calls.
        relay.SetActive(false);
        int calls = 0, secondary = 0, opened = 0, closed = 0, collided = 0;
        AnimationClipCall clip = relay.AddComponent<AnimationClipCall>();
        clip.OnClipCall = new UnityEvent();
        clip.OnClipCall.AddListener(() => calls++);
        clip.OnSecondaryCall = new UnityEvent();
        clip.OnSecondaryCall.AddListener(() => secondary++);
        OnEnableCall onEnable = relay.AddComponent<OnEnableCall>();
        onEnable.Calls = new UnityEvent();
        onEnable.Calls.AddListener(() => calls += 10);
        OnStoreEventCall store = relay.AddComponent<OnStoreEventCall>();
        store.ShopOpenCall = new UnityEvent();
        store.ShopOpenCall.AddListener(() => opened++);
        store.ShopClosedCall = new UnityEvent();
        store.ShopClosedCall.AddListener(() => closed++);
        OnCollisionNotify notify = relay.AddComponent<OnCollisionNotify>();
        notify.OnCollision = new UnityEvent();
        notify.OnCollision.AddListener(() => collided++);

        relay.SetActive(true);
        // Each animation event raises only its own UnityEvent, so calls reaches 10 from enabling
        // plus 1 from the clip call, which is 11.
        Host.AnimationEvent(relay, "TriggerClipCall");
        Host.AnimationEvent(relay, "TriggerSecondaryClipCall");
        Assert.Equal(11, calls);
        Assert.Equal(1, secondary);

        // These two calls raise the shop open event and the shop closed event once each.
        scene.Clients.ForceTimeReset();
        scene.Clients.CloseShop();
        Assert.Equal(1, opened);
        Assert.Equal(1, closed);
        // TurnOnButton activates the relay only when the tutorial is over. That activation fires
        // OnEnableCall again and takes calls from 11 to 21.
        relay.SetActive(false);
        TutorialManager.isTutorialOver = false;
        store.TurnOnButton();
        Assert.False(relay.activeSelf);
        TutorialManager.isTutorialOver = true;
        store.TurnOnButton();
        Assert.True(relay.activeSelf);
        Assert.Equal(21, calls);

        var ball = new GameObject("Ball");
        var wall = new GameObject("Wall");
        // Only an object tagged Goal raises OnCollision, and the notifier keeps that collision in
        // lastCollData.
        Host.Collide(relay, wall);
        Assert.Equal(0, collided);
        ball.tag = "Goal";
        Host.Collide(relay, ball);
        Assert.Equal(1, collided);
        Assert.Same(ball, notify.lastCollData.gameObject);

        var bunny = new GameObject("Catcher");
        BallCatcher catcher = bunny.AddComponent<BallCatcher>();
        catcher.rBody = ball.AddComponent<Rigidbody2D>();
        catcher.rBody.velocity = new Vector2(3, -8);
        catcher.BunnyAnimator = bunny.AddComponent<Animator>();
        // The catcher leaves the velocity alone for an untagged collider. For a Player-tagged ball
        // it sets a vertical speed of 11 and a horizontal speed between 1.09 and 11.01 in size,
        // and it sets the Hitted trigger.
        Host.TriggerEnter(bunny, wall.AddComponent<BoxCollider2D>());
        Assert.Equal(-8, catcher.rBody.velocity.y);
        ball.tag = "Player";
        Host.TriggerEnter(bunny, ball.AddComponent<BoxCollider2D>());
        Assert.Equal(11f, catcher.rBody.velocity.y, 3);
        Assert.InRange(Mathf.Abs(catcher.rBody.velocity.x), 1.09f, 11.01f);
        Assert.Equal(new[] { "Hitted" }, catcher.BunnyAnimator.triggersSet);
        AssertNoError();
    }

    /// <summary>
    /// Resolves only the exposed name bunny, to the bunny transform; any other id is reported
    /// invalid and gives null. The graph uses it as its resolver, so each clip's cameraTarget finds
    /// the bunny.
    /// </summary>
    class SceneReferences : IExposedPropertyTable
    {
        public Transform bunny;

        public Object GetReferenceValue(PropertyName id, out bool idValid)
        {
            idValid = id.Equals((PropertyName)"bunny");
            return idValid ? bunny : null;
        }
    }

    [Fact]
    public void TimelineClipsAddAndRemoveACameraTarget()
    {
        var cameraObject = new GameObject("Camera");
        ProCamera2D pro = cameraObject.AddComponent<ProCamera2D>();
        var references = new SceneReferences { bunny = new GameObject("Bunny").transform };
        var track = ScriptableObject.CreateInstance<PC2DAddOrRemoveCameraTargetTrack>();
        // Each action gets its own clip on the same track, starting at one plus the action's value
        // and targeting the exposed name bunny.
        foreach (PC2DAddOrRemoveCameraTarget action in new[] { PC2DAddOrRemoveCameraTarget.AddCameraTarget, PC2DAddOrRemoveCameraTarget.RemoveCameraTarget })
        {
            TimelineClip clip = track.CreateClip<PC2DAddOrRemoveCameraTargetClip>();
            clip.start = 1 + (int)action;
            var asset = (PC2DAddOrRemoveCameraTargetClip)clip.asset;
            asset.template.action = action;
            asset.cameraTarget.exposedName = "bunny";
        }

        // A root playable is fed by the track mixer, whose two inputs take the clips' playables in
        // clip order.
        PlayableGraph graph = PlayableGraph.Create();
        graph.SetResolver(references);
        Playable root = Playable.Create(graph, 1);
        Playable mixer = track.CreateTrackMixer(graph, cameraObject, 2);
        graph.Connect(mixer, 0, root, 0);
        int input = 0;
        foreach (TimelineClip clip in track.GetClips())
            graph.Connect(((PlayableAsset)clip.asset).CreatePlayable(graph, cameraObject), 0, mixer, input++);

        graph.Play();
        var clips = new List<TimelineClip>(track.GetClips());
        Assert.Equal("Add Camera Target", clips[0].displayName);
        Assert.Equal("Remove Camera Target", clips[1].displayName);
        // Evaluate advances time by its argument, so the checks fall at 0.9, 1.1, 1.6 and 2.1
        // seconds. There is no target at 0.9, the bunny is the only target at 1.1 and 1.6, and
        // none remains at 2.1.
        graph.Evaluate(0.9f);
        Assert.Empty(pro.CameraTargets);
        graph.Evaluate(0.2f);
        Assert.Same(references.bunny, Assert.Single(pro.CameraTargets).TargetTransform);
        graph.Evaluate(0.5f);
        Assert.Single(pro.CameraTargets);
        graph.Evaluate(0.5f);
        Assert.Empty(pro.CameraTargets);
    }

    [Fact]
    public void TextTablesLookUpByNameAndById()
    {
        // Rows can be fetched by name string or by the rowIds enum, and row 100 is the one named
        // Generic_25.
        Assert.Equal("Pastries leave me all frisky and wishing i had a yarn ball.", Customer_Lines.Instance.GetRow("Customer_1_3")._EN);
        Assert.Same(Customer_Lines.Instance.Rows[100], Customer_Lines.Instance.GetRow(Customer_Lines.rowIds.Generic_25));
        // The generic row for "13" holds two values, and its first equals the English text of
        // Rows[13].
        IGoogle2uRow row = Customer_Lines.Instance.GetGenRow("13");
        Assert.Equal(Customer_Lines.Instance.Rows[13]._EN, row[0]);
        Assert.Equal(2, row.Length);
        Assert.Equal("This is for a prank that I've been cooking. Don't tell my brothers.", Customer_Trinkets.Instance.GetRow(Customer_Trinkets.rowIds.Customer_3_Trinket_1)._EN);
        Assert.Contains("D4", Customer_Trinkets.Instance.GetRow(Customer_Trinkets.rowIds.Customer_2_Trinket_2)._SP);
        Assert.Equal("Time to get dessert!", Generic_Lines.Instance.GetRow("Generic_3")._EN);
        Assert.Equal("FILLINGS on the other hand define their COLOR and flavor.", Tutorial.Instance.GetRow("tutorial_3").GetStringData("EN"));
        Assert.Empty(Host.Errors);

        // Unknown or wrongly cased names return null and log one error each. The error list is
        // therefore checked as empty before these lookups and as four afterwards.
        Assert.Null(Customer_Lines.Instance.GetRow("Customer_10_0"));
        Assert.Null(Customer_Trinkets.Instance.GetGenRow("Customer_10_Trinket_0"));
        Assert.Null(Generic_Lines.Instance.GetRow("generic_3"));
        Assert.Null(Tutorial.Instance.GetGenRow("tutorial_99"));
        Assert.Equal(4, Host.Errors.Count);
        Assert.Equal("Customer_10_0 is not a member of the rowIds enumeration.", Host.Errors[0]);

        // The first argument is the row name and the rest are language values indexed from 0, so
        // MY is index 13. EN comes back without its surrounding spaces, pt_BR reads BR, and a
        // lowercase en matches nothing and gives an empty string.
        var game = new GameRow("Title", " Bakery ", "Panadería", "FR", "BR", "RU", "CN", "TW", "HK", "JP", "DE", "IT", "KR", "TH", "MY");
        Assert.Equal("Bakery", game.GetStringData("EN"));
        Assert.Equal("BR", game.GetStringData("pt_BR"));
        Assert.Equal("MY", game[13]);
        Assert.Equal(string.Empty, game.GetStringData("en"));
    }
}
