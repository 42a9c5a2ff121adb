/// <summary>
/// The kinds of request a client can make; ClientRequestsData picks one and Client.GiveFood judges
/// the delivered bun by it.
/// </summary>
public enum eRequests
{
    Book,
    Color,
    Shape,
    ColorShape,
    LockedColor,
    LockedShape,
    Result,
    Any
}

/// <summary>
/// The shape a feeling gives a bun.
/// </summary>
public enum eShape
{
    Round,
    Heart,
    Star
}

/// <summary>
/// The filling of a bun; it gives the bun its colour.
/// </summary>
public enum eFilling
{
    Berry,
    Cream,
    Chocolate
}

public enum eColor
{
    Pink,
    White,
    Brown
}

/// <summary>
/// The four recipe books; RecipeData.id is the value plus one.
/// </summary>
public enum eRecipeType
{
    Buns,
    Cakes,
    Cookies,
    Pies
}

/// <summary>
/// One name per client id, 0 to 10; the avatar art is loaded by this name.
/// </summary>
public enum eClients
{
    Customer_0,
    Customer_1,
    Customer_2,
    Customer_3,
    Customer_4,
    Customer_5,
    Customer_6,
    Customer_7,
    Customer_8,
    Customer_9,
    Customer_10
}

/// <summary>
/// Indexes WinnerUI.Ranks.
/// </summary>
public enum eRank
{
    Bronze,
    Silver,
    Gold
}

/// <summary>
/// Indexes CanvasManager.Messages.
/// </summary>
public enum eCanvasMessage
{
    FullStock,
    NewBook,
    LevelUp
}

/// <summary>
/// Indexes Chat.container.
/// </summary>
public enum eChatContainer
{
    Bunny,
    Client
}

/// <summary>
/// Indexes GameEmmiterController.emitters.
/// </summary>
public enum eEmitterType
{
    Dust,
    Stars,
    Hearts
}
