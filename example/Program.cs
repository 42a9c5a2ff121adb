// The start: builds the bakery scene, runs the engine loop and plays the player's actions read from
// standard input, one a line. The game's Debug.Log output goes to the console. When the input ends
// PlayerPrefs are saved, as Unity saves them when the app quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Kept so Show can list the ovens the scene built.
    /// </summary>
    static BakeryScene scene;

    public static void Main(string[] args)
    {
        // An optional first argument seeds Random, so the same seed and input replay the same run.
        // A non-integer argument throws before the scene is built.
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0], CultureInfo.InvariantCulture));

        scene = BakeryScene.Build();
        // One frame runs before any input, so the scene has had its first update by the time the
        // first action is played.
        Host.RunFrames(1);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped without echo. Every other line is
            // echoed after "> " before it is played.
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line.Trim());
            Play(words);
        }
        PlayerPrefs.Save();
    }

    static void Play(string[] words)
    {
        // Each known action returns from inside the switch. An unknown verb, a missing argument
        // such as "wait" alone (IndexOutOfRangeException) and an unparsable number
        // (FormatException) all reach the message below. Other exceptions, such as
        // OverflowException from int.Parse, are not caught.
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Numbers parse with the invariant culture, so "wait 1.5" means one and a half
                    // seconds whatever the machine's locale.
                    Host.RunSeconds(float.Parse(words[1], CultureInfo.InvariantCulture));
                    return;
                case "tap":
                    WithObject(words[1], Host.Tap);
                    return;
                case "deliver":
                    Deliver(int.Parse(words[1]), int.Parse(words[2]));
                    return;
                case "drag":
                    // A drag always acts on the camera object, which carries the CameraDrag wired
                    // in BakeryScene.
                    WithObject("Main Camera", go => Host.Drag(go, float.Parse(words[1], CultureInfo.InvariantCulture)));
                    return;
                case "event":
                    WithObject(words[1], go => Host.AnimationEvent(go, words[2]));
                    return;
                case "pause":
                    Host.Pause(true);
                    return;
                case "resume":
                    Host.Pause(false);
                    return;
                case "show":
                    Show();
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
        }
        Console.WriteLine("Unknown action: " + string.Join(" ", words));
    }

    static void WithObject(string name, Action<GameObject> action)
    {
        // GameObject.Find returns only active objects, so hidden panels and templates cannot be
        // named.
        GameObject target = GameObject.Find(name);
        if (target == null)
            Console.WriteLine("No active object named " + name);
        else
            action(target);
    }

    /// <summary>
    /// Drags the bun in a bread slot onto the client at a counter place.
    /// </summary>
    static void Deliver(int slot, int counter)
    {
        // The range checks run first, so isSlotEmpty only sees slots 0 to 2. A counter outside 0
        // to 2 is reported without calling DropSlotIngredient, and a false return from it gives
        // the same message.
        if (slot < 0 || slot > 2 || BreadInventory.isSlotEmpty(slot))
            Console.WriteLine("Bread slot " + slot + " holds no bun");
        else if (counter < 0 || counter > 2 || !ClientsManager.instance.DropSlotIngredient(BreadInventory.GetSlotIngredientType(slot), BreadInventory.GetSlotIngredientSubType(slot), counter, slot))
            Console.WriteLine("No client ready at counter " + counter);
        // A frame runs whether or not the delivery happened.
        Host.RunFrames(1);
    }

    static void Show()
    {
        Console.WriteLine("Coins: " + Inventory.Coins + "  Gems: " + Inventory.Gems);
        Console.WriteLine("Shop: " + (ClientsManager.isShopOpen ? "open" : "closed") + ", next opening " + ClientsManager.NextClientTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
        // mainClients was built with three entries, and a null entry prints as an empty counter.
        for (int i = 0; i < ClientsManager.instance.mainClients.Count; i++)
        {
            Client client = ClientsManager.instance.mainClients[i];
            if (client == null)
                Console.WriteLine("Counter " + i + ": empty");
            else
                Console.WriteLine("Counter " + i + ": client " + client.id + (client.walking ? " (walking)" : "") + " asks " + client.requestType + ", book " + client.RecipeType + ", product " + Describe(client.RecipeType, client.RecipeSubType));
        }
        for (int i = 0; i < 3; i++)
        {
            // Book 0 marks an empty bread slot. Any other value is a book id, with the subtype as
            // the product index.
            int book = BreadInventory.GetSlotIngredientType(i);
            Console.WriteLine("Bread slot " + i + ": " + (book == 0 ? "empty" : "book " + book + ", product " + Describe(book, BreadInventory.GetSlotIngredientSubType(i))));
        }
        foreach (Oven oven in scene.Ovens)
            Console.WriteLine(oven.name + ": " + oven.timerLabel.text);
    }

    static string Describe(int book, int product)
    {
        // The product number indexes products directly, so book 1, product 2 describes
        // Recipes.GetRecipe(1).products[2].
        SingleProduct p = Recipes.GetRecipe(book).products[product];
        return product + " (" + p.shape + ", " + p.filling + ")";
    }
}
