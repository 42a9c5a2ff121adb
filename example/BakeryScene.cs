// The host's part that a Unity scene file would hold: the bakery scene built in code, its fields
// wired as the inspector would wire them, then activated so that Awake, OnEnable and Start run in
// Unity's order. Art is a blank placeholder from Resources. The start and the tests use it.
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Builds the bakery scene in code in one pass, with no inspector. The root stays inactive while
/// each builder creates nodes and sets component fields. Then the root is activated so the scripts
/// start only once everything is wired. The builders pass objects to one another through the
/// BakeryScene fields, so the order they run in matters.
/// </summary>
public class BakeryScene
{
    /// <summary>
    /// Root is the Bakery object that every scene node hangs under, except the particle, coin and
    /// kitchen templates, which are built with no parent.
    /// </summary>
    public GameObject Root;
    public ClientsManager Clients;
    public ClientRequestsData Requests;
    public Mixes Table;
    public Oven[] Ovens;
    public ParticleManager Particles;
    public BoardCoins Board;
    public LoveBar Love;
    public BoardGift Gift;
    public Shop Shop;
    public CanvasManager Canvas;
    public Chat Chat;
    public GiftsLog GiftsLog;
    public CookBook CookBook;
    public MiniGameManager MiniGames;
    public HeartBFD Heart;
    public PhotographManager Photograph;
    public WaitTimeClients WaitTime;
    public ClockBFD BellEffect;
    public CameraDrag CameraDrag;
    public GameEmmiterController Emitters;

    /// <summary>
    /// Creates a named object under parent, or at the top of the hierarchy when parent is null,
    /// places it on the z = 0 plane and gives it the requested active state.
    /// </summary>
    static GameObject Node(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the new transform's local values, so the localPosition set next is
        // measured from the parent.
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        // An object deactivated here, before any component is added, gives those components no
        // Awake or OnEnable until it and all its parents are active.
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each call makes its own new child object, so every Add gives one component on a separate
    /// node.
    /// </summary>
    static T Add<T>(string name, GameObject parent, float x = 0, float y = 0, bool active = true) where T : Component
    {
        return Node(name, parent, x, y, active).AddComponent<T>();
    }

    /// <summary>
    /// Loads a sprite from a Resources folder by a path without extension, such as "Table/Empty".
    /// </summary>
    static Sprite Art(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// Makes the object clickable by adding a Button whose onClick runs the given action, and
    /// returns the Button for fields that keep it.
    /// </summary>
    static Button Tappable(GameObject go, UnityAction onClick)
    {
        Button button = go.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    static TextMeshProUGUI Label(string name, GameObject parent)
    {
        return Add<TextMeshProUGUI>(name, parent);
    }

    /// <summary>
    /// A field the scene sets that the script keeps private, as [SerializeField] lets the inspector.
    /// </summary>
    static void SetSerialized(object target, string field, object value)
    {
        // Finds only a non-public instance field on the target's runtime type. If the name matches
        // no such field, GetField returns null and SetValue throws.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    public static BakeryScene Build()
    {
        var scene = new BakeryScene();
        GameObject root = scene.Root = new GameObject("Bakery");
        // The root stays inactive while everything is built and wired, so no Awake, OnEnable or
        // Start sees an unset field. Activating it at the end lets them run in Unity's order.
        root.SetActive(false);

        GameObject cameraObject = Node("Main Camera", root, 0, 0);
        // Camera.main finds the camera by the MainCamera tag.
        cameraObject.tag = "MainCamera";
        // Set after Node, this places the camera ten units in front of the z = 0 plane that every
        // other node uses.
        cameraObject.transform.position = new Vector3(0, 0, -10);
        Camera camera = cameraObject.AddComponent<Camera>();
        cameraObject.AddComponent<ProCamera2D>();
        scene.CameraDrag = cameraObject.AddComponent<CameraDrag>();
        scene.CameraDrag.mCamera = camera;

        // The Shop must exist before BuildCanvas, which hands it to the new-ingredient panel.
        scene.Shop = Add<Shop>("Shop", root);
        GameObject canvasObject = Node("Canvas", root);

        // Order matters here. BuildClients reads scene.Table from BuildTable, and BuildCanvas
        // reads scene.Clients and scene.Shop.
        BuildParticles(scene, root);
        BuildTable(scene, root);
        BuildClients(scene, root);
        BuildCanvas(scene, canvasObject);

        scene.Emitters = Add<GameEmmiterController>("Emitters", root);
        // There are three emitters, indexed by eEmitterType: 0 Dust, 1 Stars, 2 Hearts.
        scene.Emitters.emitters = new ParticleSystem[3];
        for (int i = 0; i < 3; i++)
            scene.Emitters.emitters[i] = Add<ParticleSystem>("Emitter" + i, scene.Emitters.gameObject);

        root.SetActive(true);
        return scene;
    }

    static void BuildParticles(BakeryScene scene, GameObject root)
    {
        // The particle template stays inactive and outside Bakery, so it runs no scripts itself
        // and GameObject.Find cannot reach it. ParticleManager keeps it as its prefab.
        GameObject prefab = Node("Particle", null, 0, 0, false);
        CurvedAnimation flight = prefab.AddComponent<CurvedAnimation>();
        flight._renderer = prefab.AddComponent<SpriteRenderer>();
        flight.particles = new GameObject[0];

        ParticleManager particles = scene.Particles = Add<ParticleManager>("Particles", root);
        particles.prefab = flight;
        // Each eParticleTarget value gets one target and one sprite, so adding an enum value grows
        // both arrays. Index i holds the value whose integer is i.
        int targets = System.Enum.GetValues(typeof(ParticleManager.eParticleTarget)).Length;
        particles.ParticleTargets = new Transform[targets];
        particles.ParticleSprites = new Sprite[targets];
        for (int i = 0; i < targets; i++)
        {
            // Targets line up at y = 6, one unit apart starting at x = -4, so the value with
            // integer 2 sits at (-2, 6). Casting i to the enum puts the value's name into both the
            // node name and the sprite path.
            particles.ParticleTargets[i] = Node("Target_" + (ParticleManager.eParticleTarget)i, particles.gameObject, -4 + i, 6).transform;
            particles.ParticleSprites[i] = Art("Particles/" + (ParticleManager.eParticleTarget)i);
        }

        // The coin works like the particle template: an inactive, parentless coin that BoardCoins
        // instantiates under itself whenever its pool is empty.
        GameObject coinPrefab = Node("Coin", null, 0, 0, false);
        LerpCoin coin = coinPrefab.AddComponent<LerpCoin>();
        coin.Particle = Node("CoinParticle", coinPrefab);
        BoardCoins board = scene.Board = Add<BoardCoins>("Board", root);
        board.coinPrefab = coin;
        // The three board points sit at x = -2, 0 and 2, the same x as the three counter places in
        // BuildClients. BoardCoins.SpawnAtClient picks one by the shop index it receives.
        board.BoardPoints = new Transform[3];
        for (int i = 0; i < 3; i++)
            board.BoardPoints[i] = Node("BoardPoint" + i, board.gameObject, -2 + 2 * i, -3).transform;
    }

    /// <summary>
    /// Builds one tappable mix slot at (x, -4) under parent. Its step and id are set before any of
    /// its scripts run, and its art, price, lock nodes and dust system are added as children.
    /// </summary>
    static MixSlot Slot(string name, GameObject parent, Mixes.eMixStep step, int id, float x)
    {
        GameObject go = Node(name, parent, x, -4);
        MixSlot slot = go.AddComponent<MixSlot>();
        slot.currentStep = step;
        slot.id = id;
        Node("Icon", go);
        slot.renderer = go.AddComponent<Image>();
        go.AddComponent<CanvasGroup>();
        go.AddComponent<Animator>();
        slot.bookRenderer = Add<Image>("BookIcon", go);
        slot.priceLabel = Label("Price", go);
        slot.UnlockedNode = Node("Unlocked", go);
        slot.LockedNode = Node("Locked", go);
        slot.DragSystems = new[] { Add<ParticleSystem>("Dust", go) };
        // Tapping anywhere on the slot's object runs slot.OnTap.
        Tappable(go, slot.OnTap);
        return slot;
    }

    static Oven BuildOven(string name, GameObject parent, int id, float x)
    {
        // Every oven sits at local y = 2; the caller chooses x and id.
        Oven oven = Add<Oven>(name, parent, x, 2);
        oven.id = id;
        oven.OvenLockedNode = Node("Locked", oven.gameObject, 0, 0, false);
        oven.OvenEmptyNode = Node("Empty", oven.gameObject, 0, 0, false);
        oven.OvenCookingNode = Node("Cooking", oven.gameObject, 0, 0, false);
        oven.timerLabel = Label("Timer", oven.gameObject);
        Tappable(oven.gameObject, oven.OnTap);
        return oven;
    }

    static void BuildTable(BakeryScene scene, GameObject root)
    {
        // The table sits at (0, -2). Slots placed at local y = -4 under its children at local 0
        // therefore end up at world y = -6.
        GameObject tableObject = Node("Table", root, 0, -2);
        Mixes table = scene.Table = tableObject.AddComponent<Mixes>();
        table.TapAccelerator = Node("TapAccelerator", tableObject);
        table.EmptySprite = Art("Table/Empty");
        table.MixValues = new int[3];

        table.tableAnim = Add<Animator>("Mix", tableObject);
        // The three renderers are children of the Mix animator's object, in the order dough,
        // feeling, filling.
        table.SpriteMix = new[]
        {
            Add<SpriteRenderer>("Dough", table.tableAnim.gameObject),
            Add<SpriteRenderer>("FeelingOnTable", table.tableAnim.gameObject),
            Add<SpriteRenderer>("FillingOnTable", table.tableAnim.gameObject)
        };

        table.DragMiirror = Add<Image>("DragMirror", tableObject, 0, 0, false);
        table.ingredientDoors = Add<Animator>("IngredientDoors", tableObject);

        // The recipe chooser starts hidden and is both BookSelectorWindow and chooseRecipePanel,
        // so both fields show and hide the same object.
        GameObject chooser = Node("RecipeChooser", tableObject, 0, 0, false);
        table.BookSelectorWindow = chooser;
        table.chooseRecipePanel = chooser;
        table.bookSlots = new MixSlot[4];
        // Book slots get ids 1 to 4, matching RecipeData ids, and sit at x = -3, -1, 1 and 3.
        for (int i = 0; i < 4; i++)
            table.bookSlots[i] = Slot("Book" + (i + 1), chooser, Mixes.eMixStep.book, i + 1, -3 + 2 * i);
        chooser.AddComponent<OnEnableCall>().Calls = new UnityEvent();
        chooser.GetComponent<OnEnableCall>().Calls.AddListener(table.OnEnableBookSlots);
        Tappable(Node("Recipes", tableObject), table.OpenRecipeSelector);

        GameObject ingredients = Node("Ingredients", tableObject);
        table.feelingSlots = new MixSlot[3];
        table.fillingSlots = new MixSlot[3];
        // Feeling and filling slots use ids 0 to 2, unlike book slots, which start at 1. Feelings
        // sit at x = -5 to -3 and fillings at x = 1 to 3.
        for (int i = 0; i < 3; i++)
        {
            table.feelingSlots[i] = Slot("Feeling" + (i + 1), ingredients, Mixes.eMixStep.feeling, i, -5 + i);
            table.fillingSlots[i] = Slot("Filling" + (i + 1), ingredients, Mixes.eMixStep.filling, i, 1 + i);
        }
        // The single bread slot sits two levels down, under BreadSlots inside BreadPanel.
        GameObject breadSlots = Node("BreadSlots", Node("BreadPanel", tableObject));
        table.breadSlot = new[] { Slot("BreadSlot", breadSlots, Mixes.eMixStep.breadType, 1, 0) };

        // The cook button and the tap area start hidden; nextButtonTap and tapArea keep their
        // Buttons.
        table.nextButtonTap = Tappable(Node("Cook", tableObject, 0, 0, false), table.TapCookButton);
        table.tapArea = Tappable(Node("TapArea", tableObject, 0, 0, false), table.TapCook);
        table.tapBar = Add<Slider>("TapBar", tableObject, 0, 0, false);
        table.TimeSetter = Add<ClipTimeSetter>("CookClip", tableObject);
        // The Animator goes on the ClipTimeSetter's own object and becomes its clipAnimator.
        table.TimeSetter.clipAnimator = table.TimeSetter.gameObject.AddComponent<Animator>();

        // Oven id 0 sits at x = -1 and id 1 at x = 1, both at local y = 2 under the table, which
        // puts them at world y = 0.
        table.ovens = new[] { BuildOven("Oven1", tableObject, 0, -1), BuildOven("Oven2", tableObject, 1, 1) };
        // The scene shares the table's array rather than copying it, so Program.Show lists the
        // same ovens the table uses.
        scene.Ovens = table.ovens;
    }

    static void BuildClients(BakeryScene scene, GameObject root)
    {
        GameObject managerObject = Node("Clients", root);
        ClientsManager clients = scene.Clients = managerObject.AddComponent<ClientsManager>();
        // Both components share one object, so they are activated together.
        ClientRequestsData requests = scene.Requests = managerObject.AddComponent<ClientRequestsData>();

        // The back node is at x = 6, the same x as the door built further down; new clients start
        // at x = -6.
        clients.BackNode = Node("BackNode", managerObject, 6, 0).transform;
        clients.MainClientNode = new Transform[3];
        // Three null entries, one per counter place. Null means the counter is empty, which is how
        // Program.Show reads it.
        clients.mainClients = new List<Client> { null, null, null };
        clients.clients = new List<Client>();
        // Ten clients, ids 0 to 9, each with its own Animator, all placed at (-6, 0).
        for (int i = 0; i < 10; i++)
        {
            Client client = Add<Client>("Client" + i, managerObject, -6, 0);
            client.id = i;
            client.mAnimator = client.gameObject.AddComponent<Animator>();
            clients.clients.Add(client);
        }

        GameObject bubbles = Node("Bubbles", managerObject);
        clients.ClientRequestBubble = new Animator[3];
        clients.RequestPreviewTexture = new RawImage[3];
        requests.textureImage = new GameObject[3];
        requests.shapeImage = new Image[3];
        requests.bookImage = new Image[3];
        requests.colorMixImage = new RawImage[3];
        requests.shapeMixImage = new Image[3];
        requests.resultImage = new Image[3];
        requests.anyResultImage = new GameObject[3];
        requests.orderBubbles = new GameObject[3];
        requests.orderSprite = new GameObject[3];
        // Index i ties together counter place i, its bubble and every request image in that
        // bubble. Counters and bubbles share x = -2, 0 and 2, with each bubble two units higher.
        for (int i = 0; i < 3; i++)
        {
            clients.MainClientNode[i] = Node("Counter" + i, managerObject, -2 + 2 * i, 0).transform;
            GameObject bubble = Node("Bubble" + i, bubbles, -2 + 2 * i, 2);
            clients.ClientRequestBubble[i] = bubble.AddComponent<Animator>();
            requests.orderBubbles[i] = bubble;
            requests.orderSprite[i] = Node("Order", bubble);
            // The texture preview is one RawImage reached two ways: as the manager's
            // RequestPreviewTexture and as the request data's textureImage object.
            clients.RequestPreviewTexture[i] = Add<RawImage>("Texture", requests.orderSprite[i], 0, 0, false);
            requests.textureImage[i] = clients.RequestPreviewTexture[i].gameObject;
            requests.shapeImage[i] = Add<Image>("Shape", requests.orderSprite[i]);
            requests.bookImage[i] = Add<Image>("Book", requests.orderSprite[i], 0, 0, false);
            requests.shapeMixImage[i] = Add<Image>("ShapeMix", requests.orderSprite[i], 0, 0, false);
            // The colour-mix RawImage is a child of the shape-mix object, so deactivating that
            // object hides both.
            requests.colorMixImage[i] = Add<RawImage>("ColorMix", requests.shapeMixImage[i].gameObject);
            requests.resultImage[i] = Add<Image>("Result", requests.orderSprite[i], 0, 0, false);
            requests.anyResultImage[i] = Node("Any", requests.orderSprite[i], 0, 0, false);
        }
        // Each expression is a single node assigned to both components.
        requests.happyExpression = clients.happyExpression = Node("Happy", bubbles, 0, 0, false);
        requests.sadExpression = clients.sadExpression = Node("Sad", bubbles, 0, 0, false);
        requests.clientShapeIngredientsSprite = new List<Sprite>();
        requests.clientShapeMixIngredientsSprite = new List<Sprite>();
        requests.clientRequestBooks = new List<Sprite>();
        // Book ids 1 to 4 each add their book sprite, then a shape and a shape-mix sprite for
        // every shape in RecipeShapes. Everything goes into flat lists in book order: if book 1
        // lists two shapes, entries 0 and 1 belong to it and book 2 starts at entry 2.
        for (int book = 1; book <= 4; book++)
        {
            RecipeData data = Recipes.GetRecipe(book);
            requests.clientRequestBooks.Add(data.BookSprite);
            foreach (eShape shape in data.RecipeShapes)
            {
                requests.clientShapeIngredientsSprite.Add(Art("Requests/" + data.name + "/Shape_" + shape));
                requests.clientShapeMixIngredientsSprite.Add(Art("Requests/" + data.name + "/ShapeMix_" + shape));
            }
        }
        requests.ingredientsTexture = new List<Texture>();
        // One texture per eColor value, in enum order, loaded from "Requests/Color_" plus the
        // value's name.
        foreach (eColor color in System.Enum.GetValues(typeof(eColor)))
            requests.ingredientsTexture.Add(Resources.Load<Texture>("Requests/Color_" + color));

        // One bunny Animator serves both the clients manager and the table.
        clients.bunnyAnimator = scene.Table.bunnyAnim = Add<Animator>("Bunny", root, 0, -1);
        clients.doorAnimator = Add<Animator>("Door", root, 6, 0);
        clients.doorLight = Node("DoorLight", root, 6, 1, false);
        clients.doorCrowd = Add<Animator>("Crowd", root, 7, 0);
        clients.goldenHearth = Node("GoldenHeart", root, 0, 3, false);
        // Both snapshots are plain objects created here and named Open and Closed.
        clients.openStoreSnapshot = new AudioMixerSnapshot { name = "Open" };
        clients.closedStoreSnapshot = new AudioMixerSnapshot { name = "Closed" };

        // The wait-time bubble starts hidden at (0, 3).
        WaitTimeClients waitTime = scene.WaitTime = Add<WaitTimeClients>("WaitTime", root, 0, 3, false);
        waitTime.label = Add<TextMeshPro>("WaitLabel", waitTime.gameObject);
        // The bell is one object shared by WaitTimeClients.Bell, the table's BellButton and
        // ClockBFD.Bell. Tapping it calls OnBellTap on a Clock added to the bell itself.
        GameObject bell = Node("Bell", waitTime.gameObject, 0, 0, false);
        waitTime.Bell = bell;
        scene.Table.BellButton = bell;
        Tappable(bell, bell.AddComponent<Clock>().OnBellTap);
        TextMeshProUGUI bellLabel = Label("BellLabel", bell);
        // The label object carries a BellFreeLabel that points back at that same label.
        bellLabel.gameObject.AddComponent<BellFreeLabel>().labele = bellLabel;
        clients.WaitTimeBubble = waitTime;

        ClockBFD bellEffect = scene.BellEffect = Add<ClockBFD>("ClockBFD", root);
        bellEffect.Bell = bell;
        bellEffect.BFDObject = Node("BellEffect", bellEffect.gameObject, 0, 0, false);
        bellEffect.BFDObject.AddComponent<Animator>();
        // When the effect object's AnimationClipCall fires, ClockBFD.DisableBFD runs. OnBFDEnded
        // is wired to ClientsManager.ForceTimeReset.
        AnimationClipCall effectEnd = bellEffect.BFDObject.AddComponent<AnimationClipCall>();
        effectEnd.OnClipCall = new UnityEvent();
        effectEnd.OnClipCall.AddListener(bellEffect.DisableBFD);
        bellEffect.OnBFDEnded = new UnityEvent();
        bellEffect.OnBFDEnded.AddListener(clients.ForceTimeReset);

        OnStoreEventCall storeEvents = Add<OnStoreEventCall>("StoreEvents", root);
        storeEvents.ShopOpenCall = new UnityEvent();
        // Opening the shop hides the wait-time bubble; the closed event gets no listener.
        storeEvents.ShopOpenCall.AddListener(waitTime.Disable);
        storeEvents.ShopClosedCall = new UnityEvent();

        // The dialogue balloon starts hidden, with one ChatContainer and its text label.
        NpcDialogueBalloon balloon = clients.NpcBalloon = Add<NpcDialogueBalloon>("Balloon", root, 0, 4, false);
        balloon.chat = Add<ChatContainer>("BalloonChat", balloon.gameObject);
        balloon.chat.label = Label("BalloonText", balloon.chat.gameObject);

        // The love bar is one object reached as scene.Love and clients.loveBar, and its fill
        // starts empty.
        LoveBar love = scene.Love = clients.loveBar = Add<LoveBar>("LoveBar", root, 4, 6);
        love.fillImage = Add<Image>("LoveFill", love.gameObject);
        love.fillImage.fillAmount = 0;
        // The gift point is local to the bar at (4, 6), so (-4, -9) puts it at world (0, -3).
        love.giftPoint = Node("GiftPoint", love.gameObject, -4, -9).transform;
        // The gift starts hidden and is reachable from both the scene and the love bar.
        BoardGift gift = scene.Gift = love.boardGift = Add<BoardGift>("Gift", root, 0, 0, false);
        gift.Particle = Node("GiftParticle", gift.gameObject);
        gift.giftImage = Add<Image>("GiftImage", gift.gameObject);
    }

    static void BuildCanvas(BakeryScene scene, GameObject canvasObject)
    {
        canvasObject.AddComponent<Canvas>();
        CanvasManager canvas = scene.Canvas = canvasObject.AddComponent<CanvasManager>();
        canvas.stars = new Image[5];
        for (int i = 0; i < 5; i++)
            canvas.stars[i] = Add<Image>("Star" + (i + 1), canvasObject);
        // One message Animator per eCanvasMessage value, named after it; index 0 is
        // Message_FullStock.
        var messages = new Animator[3];
        for (int i = 0; i < 3; i++)
            messages[i] = Add<Animator>("Message_" + (eCanvasMessage)i, canvasObject, 0, 0, false);
        // CanvasManager keeps Messages non-public, so the array is set by reflection.
        SetSerialized(canvas, "Messages", messages);
        canvas.upgradePanelLetter = Node("UpgradeLetter", canvasObject, 0, 0, false);
        canvas.trinketBFD = Add<TrinketBFD>("Trinket", canvasObject, 0, 0, false);

        canvas.winnerUI = Add<WinnerUI>("Winner", canvasObject, 0, 0, false);

        BFD_NewIngredient newIngredient = canvas.newIngredientBfd = Add<BFD_NewIngredient>("NewIngredient", canvasObject, 0, 0, false);
        newIngredient.BreadPreview = Add<Image>("Preview", newIngredient.gameObject);
        newIngredient.label = Label("NewIngredientText", newIngredient.gameObject);
        newIngredient.colorRenderer = Add<Image>("Tab", newIngredient.gameObject);
        newIngredient.BfdTabColors = new[] { new Color(1f, 0.8f, 0.4f) };
        // The panel gets the Shop made in Build, which is why Build creates the Shop before the
        // canvas.
        newIngredient.shop = scene.Shop;
        Tappable(Node("BackToShop", newIngredient.gameObject), newIngredient.DisableBFDShop);
        Tappable(Node("BackToKitchen", newIngredient.gameObject), newIngredient.DisableBFDKitchen);

        Chat chat = scene.Chat = Add<Chat>("Chat", canvasObject);
        chat.blocker = Add<Image>("Blocker", chat.gameObject, 0, 0, false);
        // Two containers indexed by eChatContainer: 0 for Bunny, 1 for Client.
        chat.container = new ChatContainer[2];
        for (int i = 0; i < 2; i++)
        {
            ChatContainer box = chat.container[i] = Add<ChatContainer>("Chat_" + (eChatContainer)i, chat.gameObject, 0, 0, false);
            box.label = Label("ChatText", box.gameObject);
        }

        BuildGiftsLog(scene, canvasObject);
        BuildCookBook(scene, canvasObject);

        PhotographManager photograph = scene.Photograph = Add<PhotographManager>("Photograph", canvasObject, 0, 0, false);
        // One photo Animator per client, sized by ClientsManager.TotalClients.
        photograph.clients = new Animator[ClientsManager.TotalClients];
        for (int i = 0; i < photograph.clients.Length; i++)
            photograph.clients[i] = Add<Animator>("Photo" + i, photograph.gameObject);

        HeartBFD heart = scene.Heart = Add<HeartBFD>("Heart", canvasObject, 0, 0, false);
        heart.bfdAnimator = heart.gameObject.AddComponent<Animator>();
        heart.TutorialHand = Node("HeartHand", heart.gameObject, 0, 0, false);
        heart.photographRef = photograph;
        heart.MiddleCall = new UnityEvent();
        // EndCall's listeners run in the order they were added: the photograph is shown first,
        // then the heart hides itself.
        heart.EndCall = new UnityEvent();
        heart.EndCall.AddListener(() => photograph.gameObject.SetActive(true));
        heart.EndCall.AddListener(() => heart.gameObject.SetActive(false));
        GameObject goldenHeart = scene.Clients.goldenHearth;
        // Tapping the golden heart that BuildClients made hides it and starts the heart effect
        // with argument 0.
        Tappable(goldenHeart, () => { goldenHeart.SetActive(false); heart.TriggerBFD(0); });
        // Closing the photo calls Disable before deactivating the object.
        Tappable(Node("ClosePhoto", photograph.gameObject), () => { photograph.Disable(); photograph.gameObject.SetActive(false); });

        // The cheat button calls AddCoins on a CheatCoins component on the canvas.
        Tappable(Node("Cheat", canvasObject), canvasObject.AddComponent<CheatCoins>().AddCoins);
    }

    static void BuildGiftsLog(BakeryScene scene, GameObject canvasObject)
    {
        // The log starts hidden. The log button opens it and its CloseLog child hides it, both by
        // switching the object's active state.
        GiftsLog log = scene.GiftsLog = Add<GiftsLog>("GiftsLog", canvasObject, 0, 0, false);
        scene.Canvas.giftLog = log;
        scene.Canvas.logButton = Tappable(Node("LogButton", canvasObject), () => log.gameObject.SetActive(true));
        Tappable(Node("CloseLog", log.gameObject), () => log.gameObject.SetActive(false));
        Tappable(Node("NextPage", log.gameObject), log.NextPage);
        Tappable(Node("PreviousPage", log.gameObject), log.PreviousPage);
        log.NpcAvatar = Add<Image>("LogAvatar", log.gameObject);
        log.GiftAvatar = Add<Image>("LogGift", log.gameObject);
        log.descriptionLabel = Label("LogDescription", log.gameObject);
        log.MenuIndexes = new[] { Node("Page1", log.gameObject), Node("Page2", log.gameObject) };
        log.slots = new GiftSlotLine[5];
        for (int i = 0; i < 5; i++)
        {
            // Five lines stacked from y = 3 down to -1, each loading its picture by index, so
            // Line1 loads Picture_0.
            GiftSlotLine line = log.slots[i] = Add<GiftSlotLine>("Line" + (i + 1), log.gameObject, 0, 3 - i);
            line.log = log;
            line.NpcAvatar = Add<Image>("Avatar", line.gameObject);
            line.PicRenderer = Add<Image>("Picture", line.gameObject);
            line.PicRenderer.sprite = Art("Clients/Pictures/Picture_" + i);
            // Three gift slots per line at local x = 0, 1 and 2, handed to ItemRenderer1 to 3 in
            // that order.
            var gifts = new GiftSlot[3];
            for (int g = 0; g < 3; g++)
            {
                GiftSlot slot = gifts[g] = Add<GiftSlot>("Line" + (i + 1) + "Gift" + (g + 1), line.gameObject, g, 0);
                slot.GiftImage = Add<Image>("GiftImage", slot.gameObject);
                // line and slot are declared inside the loop bodies, so each lambda keeps its own
                // pair. Tapping Line2Gift3 calls the second line's DrawLine with its third slot.
                slot.mButton = Tappable(slot.gameObject, () => line.DrawLine(slot));
            }
            line.ItemRenderer1 = gifts[0];
            line.ItemRenderer2 = gifts[1];
            line.ItemRenderer3 = gifts[2];
        }
    }

    static void BuildCookBook(BakeryScene scene, GameObject canvasObject)
    {
        // The cookbook starts hidden and opens from CookBookButton.
        CookBook book = scene.CookBook = Add<CookBook>("CookBook", canvasObject, 0, 0, false);
        Tappable(Node("CookBookButton", canvasObject), () => book.gameObject.SetActive(true));
        book.selectedBG = Node("Selected", book.gameObject).transform;
        book.CookButton = Tappable(Node("CookBookCook", book.gameObject), book.StartCooking);
        book.PurchaseButton = Tappable(Node("BuyBook", book.gameObject), book.PurchaseNextRecipe);
        book.slots = new CookBookSlot[4];
        for (int i = 0; i < 4; i++)
        {
            // Four slots at x = -3, -1, 1 and 3. Each tap passes its own slot, captured per
            // iteration, to ChooseSlot.
            CookBookSlot slot = book.slots[i] = Add<CookBookSlot>("CookBookSlot" + (i + 1), book.gameObject, -3 + 2 * i, 0);
            slot.bookImage = slot.gameObject.AddComponent<Image>();
            slot.lockedNode = Node("Locked", slot.gameObject);
            Tappable(slot.gameObject, () => book.ChooseSlot(slot));
        }

        // The mini-game manager goes on the canvas's parent, the Bakery root, not on the canvas.
        MiniGameManager miniGames = scene.MiniGames = Add<MiniGameManager>("MiniGames", canvasObject.transform.parent.gameObject);
        miniGames.MiniGames = new RecipeMiniGameList[4];
        for (int i = 0; i < 4; i++)
        {
            // Each kitchen template is inactive and parentless, with TotalSteps set to 3, and is
            // held by a RecipeMiniGameList created in memory.
            Kitchen kitchen = Node("Kitchen" + (i + 1), null, 0, 0, false).AddComponent<Kitchen>();
            kitchen.TotalSteps = 3;
            miniGames.MiniGames[i] = ScriptableObject.CreateInstance<RecipeMiniGameList>();
            miniGames.MiniGames[i].RecipeKitchenPrefab = kitchen;
        }
    }
}
