/*
 * Runs the shop's customer line: it opens the shop on a saved timer, marks a random set of clients
 * as able to come, seats them in the front slots and shows their requests, sends each one away
 * when food is dropped on it, and closes the shop once none are left. TriggerTimeRefresh is the
 * opening path: it sets the next opening time, picks clients through canAppear, has SetData fill
 * their orders and calls DrawClients. DrawClients seats eligible clients in empty mainClients
 * slots through FillClientsList, then opens requests and walks new arrivals in. After a serve, the
 * leaving client's callback waits on the static TryingSpawningLove flag before drawing again.
 * Per-client love values and a paid bell that raises OnBellUsed also live here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Awake stores the newest instance in the static field, and other classes reach the manager
/// through it.
/// </summary>
public class ClientsManager : MonoBehaviour
{
    public delegate void ClientManagerCall();
    public delegate void ClientManagerIDCall(int id);

    public static int currentSlotDraged;
    public static ClientsManager instance;

    /// <summary>
    /// clients is the whole pool, and canAppear marks who may come during the current opening.
    /// mainClients is the fixed row of front slots, where null means empty; a slot's index is the
    /// client's shopID and also indexes MainClientNode, ClientRequestBubble and
    /// RequestPreviewTexture.
    /// </summary>
    public List<Client> clients;
    public List<Client> mainClients;

    public WaitTimeClients WaitTimeBubble;
    public LoveBar loveBar;
    public GameObject goldenHearth;
    public NpcDialogueBalloon NpcBalloon;
    public Animator[] ClientRequestBubble;
    public RawImage[] RequestPreviewTexture;
    public GameObject happyExpression;
    public GameObject sadExpression;

    public Transform[] MainClientNode;
    public Transform[] SecondaryNodes;
    public Transform StartNode;
    public Transform BackNode;

    public Animator bunnyAnimator;
    public Animator doorAnimator;
    public GameObject doorLight;
    public Animator doorCrowd;

    public AudioMixer mixer;
    public AudioMixerSnapshot[] snapshopts;
    public float[] weights;

    public AudioMixerSnapshot openStoreSnapshot;
    public AudioMixerSnapshot closedStoreSnapshot;

    public static bool isShopOpen;

    [HideInInspector]
    public int tutItt;

    /// <summary>
    /// Holds the bubble of the most recent serve. A second serve within the delays overwrites it,
    /// so the pending Open and Close triggers act on the newer bubble.
    /// </summary>
    Animator servedBubble;

    public static event ClientManagerIDCall OnClientLevelUp;
    public static event ClientManagerCall OnIngredientDrop;
    public static event ClientManagerCall ShopClosed;
    public static event ClientManagerCall ShopOpen;

    public static event ClientManagerCall OnBellUsed;
    public static event ClientManagerCall OnClientReady;

    static string ClientDateKey = "NEXT_CLIENT_DATE";

    /// <summary>
    /// Stored under ClientDateKey. FixedUpdate reopens the shop once this time has passed.
    /// </summary>
    public static DateTime NextClientTime
    {
        get { return DateEvents.GetDate(ClientDateKey); }
        set { DateEvents.UpdateDatePair(ClientDateKey, value); }
    }
    /// <summary>
    /// Set on every serve. The wait coroutine holds the next draw until something else clears it,
    /// the app resumes, or 40 seconds pass.
    /// </summary>
    public static bool TryingSpawningLove;
    IEnumerator WaitClientRoutine;
    public bool isHappy;
    int randomBread;
    public RecipeData currentData;
    int randomProduct;
    public eShape currentShape;
    public eColor currentColor;
    bool bellTriggered;

    /// <summary>
    /// Indexed by the number of unlocked books, so that count must be 0 to 4. Both tables hold the
    /// same values, so the line size is fixed per book count; with 2 books it is 7.
    /// </summary>
    int[] MinLineSizeLimit = new int[] { 5, 5, 7, 8, 10 };
    int[] MaxLineSizeLimit = new int[] { 5, 5, 7, 8, 10 };


    int MinLineSize
    {
        get { return MinLineSizeLimit [Recipes.GetTotalUnlockedBooks()]; }

        
    }

    int MaxLineSize {

        get { return MaxLineSizeLimit[Recipes.GetTotalUnlockedBooks()]; }
    }
    

    /// <summary>
    /// Coins charged for the bell once the tutorial is over.
    /// </summary>
    int BellPrice = 150;

    public static int TotalClients = 11;

    /// <summary>
    /// Saved through HyperSave. It is the number of clients picked to appear at each opening.
    /// </summary>
    int ClientsCount
    {
        get { return HyperSave.GetInt(HyperSaveNames.IntKeys.clientsCount); }
        set { HyperSave.SetInt(HyperSaveNames.IntKeys.clientsCount, value); }
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Outside the intro tutorial, the saved line is redrawn only if the next opening is still
    /// ahead; otherwise FixedUpdate reopens the shop on its next step. During the intro, every
    /// client and bubble is hidden before drawing.
    /// </summary>
    private void Start()
    {
        if (!TutorialManager.isIntroTutorial)
        {
            Analytics.CustomEvent("Tutorial_Start");
            SetClientCount(MaxLineSize);
            TriggerStart();
        }
        else
        {
            for (int i = 0; i < clients.Count; i++)
            {
                clients[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < ClientRequestBubble.Length; i++)
            {
                ClientRequestBubble[i].gameObject.SetActive(false);
            }

            DrawClients();
        }

        Hyper.Notifications.CancelNotifications();
    }

    /// <summary>
    /// Only the presence of the key matters; the stored value is ignored.
    /// </summary>
    public bool IsClientShown(int ClientID)
    {
        return PlayerPrefs.HasKey("ClientShown_" + ClientID);
    }

    public void TriggerClientShown(int ClientID)
    {
        PlayerPrefs.SetInt("ClientShown_" + ClientID, 1);
        Debug.Log("ID TRIGGERED " + ClientID);
    }

    public void TriggerStart()
    {
        if (NextClientTime > DateTime.Now) 
        {
            DrawClients();
        }
    }

    /// <summary>
    /// The first call seats clients[0] alone in slot 0 with a fixed Result request and walks it in
    /// directly, without DrawClients. Later calls place clients[1] in slot 0 and let DrawClients
    /// build its request.
    /// </summary>
    public void TriggerTutorialStart()
    {
        TriggerTimeRefresh();
        Mixes.instance.ShowAllSlots();
        SetData();

        if (tutItt < 1)
        {
            // This is stored for later openings. The random picks for this opening were already
            // made inside TriggerTimeRefresh above.
            ClientsCount = 1;

            mainClients[0] = clients[0];
            mainClients[0].shopID = 0;
            mainClients[0].storeActive = false;
            PlayerPrefs.SetInt("FirstClient", 1);
            mainClients[0].FillData(1, 2, eRequests.Result);
            // Must match the product index 2 passed to FillData above, so the request shows the
            // product the client asked for.
            int productIndex = 2;

            ClientRequestsData.instance.SetResultRequest(Recipes.GetRecipe(mainClients[0].RecipeType),
                                                                    0,
                                                                    Recipes.GetRecipe(mainClients[0].RecipeType).products[productIndex].GetSprite());

            mainClients[0].storeActive = true;
            mainClients[0].MoveToPath(MainClientNode[0], 1.8f, ClientBubble);
            mainClients[0].EnableGameClient();
            tutItt++;
        }
        else
        {

            ClientsCount = 3;

            // storeActive false makes DrawClients treat this client as newly seated, so it builds
            // the request and walks the client in.
            mainClients[0] = clients[1];
            mainClients[0].shopID = 0;
            mainClients[0].storeActive = false;
            PlayerPrefs.SetInt("FirstClient", 1);

            SetData();
            DrawClients();
        }

        isShopOpen = true;
    }

    /// <summary>
    /// Returns false while the slot is empty or its client is still walking. The slot is cleared at
    /// once so FillClientsList can reuse it. The bubble is kept in servedBubble for the delayed
    /// reaction that follows.
    /// </summary>
    public bool DropSlotIngredient(int IngredientType, int IngredientSubType, int clientID, int slotID)
    {
        if (mainClients[clientID] != null && !mainClients[clientID].walking)
        {
            ClientRequestBubble[clientID].SetTrigger("Close");
            TryingSpawningLove = true;
            // TryToCallNextClient is handed over as the hide callback, so the next draw is queued
            // by the leaving client.
            mainClients[clientID].SendToHide(BackNode, 2, TryToCallNextClient);
            mainClients[clientID].GiveFood(IngredientType, IngredientSubType, clientID, slotID);
            BreadInventory.EmptySlot(slotID);
            // Cleared so FillClientsList never reseats this client during the same opening, and so
            // DrawClients counts it as finished.
            mainClients[clientID].canAppear = false;
            mainClients[clientID] = null;
            servedBubble = ClientRequestBubble[clientID];
            // Invoke finds the method by its name string, so renaming WaitUntilDeactivate would
            // silently stop the delayed reaction.
            Invoke("WaitUntilDeactivate", .4f);

            if (OnIngredientDrop != null)
            {
                OnIngredientDrop();
            }

            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Stops any earlier wait before starting a new one, so several serves in a row lead to a
    /// single draw.
    /// </summary>
    public void TryToCallNextClient()
    {
        if (WaitClientRoutine != null)
            StopCoroutine(WaitClientRoutine);

        WaitClientRoutine = WaitForClientFinish();

        StartCoroutine(WaitClientRoutine);
    }


    /// <summary>
    /// Checks the flag every physics step. A deadline 40 seconds after the start forces it off; for
    /// example, a wait begun at Time.time 10 gives up at 50.
    /// </summary>
    IEnumerator WaitForClientFinish()
    {
        float MaxDelay = Time.time + 40;

        while (TryingSpawningLove)
        {
            if (MaxDelay < Time.time)
            {
                TryingSpawningLove = false;
            }

            yield return new WaitForFixedUpdate();
        }

        DrawClients();
    }

    public void SetClientCount(int NewClientCount)
    {
        ClientsCount = NewClientCount;
    }

    /// <summary>
    /// Runs 0.4 seconds after a serve. It reopens the served bubble to show the expression for the
    /// current isHappy value, then closes it 1.9 seconds later.
    /// </summary>
    void WaitUntilDeactivate()
    {
        servedBubble.SetTrigger("Open");
        ClientRequestsData.instance.SetExpression(isHappy);

        NpcBalloon.gameObject.SetActive(false);

        Invoke("ResetRequestBubble", 1.9f);
    }

    void ResetRequestBubble()
    {
        servedBubble.SetTrigger("Close");
        ClientRequestsData.instance.ResetBubble();
    }

    /// <summary>
    /// Returns the lowest null index, or -1 when every slot is taken.
    /// </summary>
    int GetEmptyMainSlot()
    {
        for (int i = 0; i < mainClients.Count; i++)
        {
            if (mainClients[i] == null)
            {
                return i;
            }
        }

        return -1;
    }

    public bool AreAllMainSlotsEmpty()
    {
        for (int i = 0; i < mainClients.Count; i++)
        {
            if (mainClients[i] != null)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Walks clients in list order and puts each canAppear client that is not already seated into
    /// the lowest empty slot. Earlier clients in the list therefore go first, and the loop stops as
    /// soon as the slots are full.
    /// </summary>
    void FillClientsList()
    {
        bool found = false;
        for (int i = 0; i < clients.Count; i++)
        {

            if (clients[i].canAppear)
            {
                int slot = GetEmptyMainSlot();

                if (slot < 0)
                {
                    break;
                }

                found = false;

                // Keeps a client from taking two slots when it is already seated from an earlier
                // draw.
                for (int mainClientIndex = 0; mainClientIndex < mainClients.Count; mainClientIndex++)
                {

                    if (mainClients[mainClientIndex] == clients[i])
                    {
                        found = true;
                        break;
                    }


                }

                if (!found)
                {
                    if (mainClients[slot] == null)
                    {
                        mainClients[slot] = clients[i];
                        mainClients[slot].shopID = slot;
                        mainClients[slot].storeActive = false;
                    }
                }
            }


        }
    }

    /// <summary>
    /// Shows the first mix sprite half a second after the door starts to open.
    /// </summary>
    System.Collections.IEnumerator WaitDoughAppear()
    {
        yield return new WaitForSeconds(.5f);
        Mixes.instance.SpriteMix[0].gameObject.SetActive(true);
    }

    void TriggerTimeRefresh()
    {
        doorAnimator.SetTrigger("Open");

        openStoreSnapshot.TransitionTo(.5f);

        Hyper.Audio.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.DoorOpen);

        doorCrowd.SetTrigger("Idle");
        doorLight.SetActive(true);
        StartCoroutine(WaitDoughAppear());

        Mixes.instance.ingredientDoors.SetBool("close", false);

        Mixes.instance.ShowAllSlots();

        isShopOpen = true;


        // During the tutorial the next opening is 5 minutes away. After it, the wait follows
        // TotalTrips: 0 gives 10 minutes, 1 gives 20, 2 gives 30, and later trips wait 35 to 59
        // minutes. For example, the third opening after the tutorial schedules 30 minutes.
        if (!TutorialManager.isTutorialOver)
        {
            NextClientTime = DateTime.Now.AddMinutes(5);
        }
        else
        {
            if (PlayerPrefs.GetInt("TotalTrips") == 0)
            {
                NextClientTime = DateTime.Now.AddMinutes(10);
            }
            else if (PlayerPrefs.GetInt("TotalTrips") == 1)
            {
                NextClientTime = DateTime.Now.AddMinutes(20);
            }
            else if (PlayerPrefs.GetInt("TotalTrips") == 2)
            {
                NextClientTime = DateTime.Now.AddMinutes(30);
            }
            else
            {
                // The integer overload of Range excludes its upper bound, so 60 never comes up.
                NextClientTime = DateTime.Now.AddMinutes(UnityEngine.Random.Range(35, 60));
            }

            PlayerPrefs.SetInt("TotalTrips", PlayerPrefs.GetInt("TotalTrips") + 1);

            SetClientCount(MaxLineSize);
        }


        // Collects the candidate indexes. The client with id 0 is left out until the tutorial is
        // over.
        List<int> allIndexesList = new List<int>();

        for (int i = 0; i < clients.Count; i++)
        {
            if (clients[i] != null)
            {
                if (clients[i].id == 0 && !TutorialManager.isTutorialOver)
                {
                    continue;
                }

                allIndexesList.Add(i);
            }
        }
        SetAllClientsFalse();

        // Removing each picked index makes the picks distinct. ClientsCount must not exceed the
        // number of candidates, because once the list is empty the lookup throws.
        for (int i = 0; i < ClientsCount; i++)
        {
            int index = UnityEngine.Random.Range(0, allIndexesList.Count);
            clients[allIndexesList[index]].canAppear = true;
            allIndexesList.RemoveAt(index);
        }

        // SetData runs before DrawClients so every picked client has its order before it is
        // seated.
        SetData();
        DrawClients();

        if (ShopOpen != null)
        {
            ShopOpen();
        }

        bunnyAnimator.SetBool("IsSleeping", false);

        isShopOpen = true;
    }

    void SetAllClientsFalse()
    {
        for (int i = 0; i < clients.Count; i++)
        {
            clients[i].canAppear = false;
        }
    }

    /// <summary>
    /// Schedules only when the opening is still ahead. The delay is cut to whole seconds, so 90.7
    /// seconds becomes 90.
    /// </summary>
    void ScheduleNextLineNotification()
    {
        if (NextClientTime > DateTime.Now)
        {
            TimeSpan diff = NextClientTime - DateTime.Now;
            Hyper.Notifications.CreateNotification((int)diff.TotalSeconds, "Rise and shine, It's baking time!", "Bunny Buns");
        }
    }

    /// <summary>
    /// For each client that may appear, it picks a recipe with GetNextRandomBook, a product index
    /// within that recipe and a request type from the tutorial or common pool. The first request
    /// ever made is forced to recipe 0 through the BunAsked key. Clients that will not appear are
    /// hidden.
    /// </summary>
    void SetData()
    {
        for (int i = 0; i < clients.Count; i++)
        {
            eRequests type = eRequests.Color;

            if (clients[i].canAppear)
            {
                randomBread = Recipes.GetNextRandomBook(i);

                currentData = Recipes.GetRecipe(randomBread);


                randomProduct = UnityEngine.Random.Range(0, currentData.products.Count);


                if (TutorialManager.isTutorialOver)
                {
                    type = ClientRequestsData.instance.GetCommonRequest();

                }
                else
                {
                    type = ClientRequestsData.instance.GetTutorialRequest();
                }

                if (!PlayerPrefs.HasKey("BunAsked"))
                {
                    PlayerPrefs.SetInt("BunAsked", 1);
                    randomBread = 0;
                }

                clients[i].FillData(randomBread, randomProduct, type);
            }
            else
            {
                clients[i].HideClient();
            }

        }
    }

    void DrawClients()
    {
        // On the first tutorial step, with tutItt at 0 and the tutorial unfinished, no one new is
        // seated and only the existing slots are drawn.
        if (tutItt > 0 || TutorialManager.isTutorialOver)
        {
            FillClientsList();
        }

        for (int i = 0; i < mainClients.Count; i++)
        {
            if (mainClients[i] != null)
            {
                if (mainClients[i].storeActive == false)
                {
                    RecipeData data = Recipes.GetRecipe(mainClients[i].RecipeType);

                    // Requests are built through the ClientRequestsData component on this same
                    // object.
                    ClientRequestsData clientData = GetComponent<ClientRequestsData>();

                    int productIndex = mainClients[i].RecipeSubType;

                    // Set before the switch, so each seated client gets its request and its walk
                    // only once.
                    mainClients[i].storeActive = true;

                    switch (mainClients[i].requestType)
                    {

                        case eRequests.ColorShape:
                            Debug.Log("Color/Shape Request");
                            clientData.SetShapeColorRequest(data, i, data.products[productIndex].shape, data.products[productIndex].color);
                            break;

                        case eRequests.Shape:
                            clientData.GetClientFeelSprite(data, data.products[productIndex].shape, i);
                            break;

                        case eRequests.Color:
                            RequestPreviewTexture[i].texture = clientData.GetClientFillColor(data, data.products[productIndex].color, i);
                            break;


                        case eRequests.Book:
                            Debug.Log("Book Request");
                            clientData.SetBookRequest(data, i);
                            break;

                        case eRequests.LockedColor:
                            Debug.LogError("Haven't done this yet. Don't know where the locked info is");
                            break;

                        case eRequests.LockedShape:
                            Debug.LogError("Haven't done this yet. Don't know where the locked info is");
                            break;

                        case eRequests.Result:
                            clientData.SetResultRequest(data, i, data.products[productIndex].GetSprite());
                            break;

                        case eRequests.Any:
                            Debug.LogError("Alex has to make this animation, and I have to make a script to randomly change the sprite");
                            clientData.SetAnyRequest(data, i);
                            break;
                    }

                    mainClients[i].MoveToPath(MainClientNode[i], 1.8f, ClientBubble);
                    mainClients[i].EnableGameClient();
                }
            }
            else
            {
                if (mainClients[i] != null && mainClients[i].gameObject.activeInHierarchy)
                {
                    mainClients[i].SendToHide(BackNode, 0);
                }
            }
        }

        // Counts clients that won't come, whether served or never picked. With 11 clients and 7
        // picked, 4 start in the count. When the count reaches 10 the door crowd exits, and at 11
        // the shop closes.
        int count = 0;
        for (int i = 0; i < clients.Count; i++)
        {
            if (!clients[i].canAppear)
            {
                count++;
            }
        }

        Debug.Log(count + clients.Count);

        if (count + 1 == clients.Count)
        {
            doorCrowd.SetTrigger("Exit");
        }

        if (count >= clients.Count && !TutorialManager.isFirstTutorial)
        {
            CloseShop();
        }
        else
        {
            isShopOpen = true;
        }
    }

    /// <summary>
    /// Shows the countdown to NextClientTime and hides every request bubble. The bunny sleeps only
    /// from the second close on, because the first close just sets CAN_SLEEP. ShopClosed is raised
    /// before isShopOpen turns false.
    /// </summary>
    public void CloseShop()
    {
        WaitTimeBubble.Enable(NextClientTime);

        for (int i = 0; i < ClientRequestBubble.Length; i++)
        {
            ClientRequestBubble[i].gameObject.SetActive(false);
        }

        if (PlayerPrefs.HasKey("CAN_SLEEP"))
        {
            bunnyAnimator.SetBool("IsSleeping", true);
            bunnyAnimator.SetTrigger("Sleep");
            Mixes.instance.SpriteMix[0].gameObject.SetActive(false);
            Mixes.instance.ingredientDoors.SetBool("close", true);
        }
        else
        {
            PlayerPrefs.SetInt("CAN_SLEEP", 1);
        }

        doorAnimator.SetTrigger("Close");
        Hyper.Audio.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.DoorClosed);
        closedStoreSnapshot.TransitionTo(0f);

        Debug.Log("Snapshot Change");

        doorLight.SetActive(false);
        Mixes.instance.CleanTable();


        if (ShopClosed != null)
        {
            ShopClosed();
        }

        isShopOpen = false;

    }

    #region LOVE_WORK
    /// <summary>
    /// Love points and love levels are saved per client id in HyperSave fixed-int keys.
    /// AddClientLove reads the value and writes back the sum, with no bounds.
    /// </summary>
    public int GetClientLove(int ClientID)
    {
        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientLove_, ClientID);
    }

    public int GetClientLoveLevel(int ClientID)
    {
        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientLoveLevel_, ClientID);
    }

    public void SetClientLoveLevel(int ClientID, int Value)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientLoveLevel_, ClientID, Value);
    }

    public void AddClientLove(int ClientID, int Quantity)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientLove_, ClientID, GetClientLove(ClientID) + Quantity);
    }

    public void SetClientLove(int ClientID, int Quantity)
    {
        HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientLove_, ClientID, Quantity);
    }

    /// <summary>
    /// The level rises only while it is under 4, and OnClientLevelUp fires only on a real rise.
    /// </summary>
    public void LevelUp(int ClientID)
    {
        if (GetClientLoveLevel(ClientID) < 4)
        {
            HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientLoveLevel_, ClientID, GetClientLoveLevel(ClientID) + 1);

            if (OnClientLevelUp != null)
            {
                OnClientLevelUp(ClientID);
            }
        }
        else
        {
            Debug.Log("Love Level Maxed out");
        }
    }

    #endregion
    /// <summary>
    /// Opens the bubble for the client's slot (shopID), activating the parent first, then shows the
    /// NPC balloon for the client's id and raises OnClientReady.
    /// </summary>
    public void ClientBubble(Client client)
    {
        ClientRequestBubble[client.shopID].transform.parent.gameObject.SetActive(true);
        ClientRequestBubble[client.shopID].gameObject.SetActive(true);
        ClientRequestBubble[client.shopID].SetTrigger("Open");

        NpcBalloon.gameObject.SetActive(true);
        NpcBalloon.EnableBalloon(client.id);

        if (OnClientReady != null)
            OnClientReady();
    }

    /// <summary>
    /// Opens the shop at once, whatever the timer says.
    /// </summary>
    public void ForceTimeReset()
    {
        TriggerTimeRefresh();
    }

    /// <summary>
    /// The bell is free during the tutorial. Because of the short-circuit, no coins are charged
    /// then; afterwards the bell rings only if the purchase succeeds.
    /// </summary>
    public void TryPurchaseBell()
    {
        if (!TutorialManager.isTutorialOver || Inventory.PurchaseWithCoins(BellPrice))
        {
            bellTriggered = true;
            Hyper.Audio.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.Alarm);
            StartCoroutine(DelayedBell());
        }
    }

    /// <summary>
    /// OnBellUsed listeners run immediately, and bellTriggered stays true for one frame only.
    /// </summary>
    IEnumerator DelayedBell()
    {
        bellTriggered = true;
        if (OnBellUsed != null)
        {
           OnBellUsed();
        }

        yield return null;

        bellTriggered = false;
    }

    /// <summary>
    /// Once the opening time passes, TriggerTimeRefresh moves NextClientTime ahead, so this fires
    /// once per opening. It never fires during the intro tutorial.
    /// </summary>
    void FixedUpdate()
    {
        if (!TutorialManager.isIntroTutorial && NextClientTime < DateTime.Now)
        {
            TriggerTimeRefresh();
        }
    }

    #region RESOURCES_WORK

    /// <summary>
    /// The path uses the eClients name for the id. An id with no enum member gives its number in
    /// the name instead.
    /// </summary>
    public static Sprite GetAvatar(int id)
    {
        return Resources.Load<Sprite>("Clients/Avatars/Icon_" + (eClients)id);
    }

    #endregion

    /// <summary>
    /// Pausing schedules the next-opening notification. Resuming cancels notifications and clears
    /// TryingSpawningLove, so a pending wait draws on its next step.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            ScheduleNextLineNotification();
        }
        else
        {
            Hyper.Notifications.CancelNotifications();
            TryingSpawningLove = false;
        }
    }
}
