// Stand-in for the Kiln modding API: only the members QuestsSampleMod uses, kept in memory.
#nullable disable
namespace Kiln;

public abstract class Mod
{
    public ModContext Context;
    public QuestRegistry Quests => new(Context.Info.Id);
    public abstract void OnLoad();
}

public record ModContext(ModInfo Info);
public record ModInfo(string Id);

public record QuestRegistry(string ModId)
{
    public static List<QuestDefinition> Defined = [];
    public void Define(QuestDefinition quest) { quest.ModId = ModId; Defined.Add(quest); }
}

public class QuestDefinition
{
    public string ModId, Id, Giver, Source; public UiText Name;
    public QuestCondition[] Requires; public QuestStep[] Steps; public QuestAction[] Rewards;
}

public class QuestStep { public string Id; public UiText Text; public QuestObjective[] Objectives; }
public class QuestObjective { public QuestObjectiveKind Kind; public int Count; public Func<QuestProgressContext, int> Progress; }
public enum QuestObjectiveKind { Consume }
public record QuestProgressContext(Player Player);

public record UiText((string Language, string Text)[] Texts)
{
    public static UiText Of(params (string, string)[] texts) => new(texts);
}

public record QuestCondition(string QuestId, string State)
{
    public static QuestCondition Quest(string questId, string state) => new(questId, state);
}

public record QuestAction(string Kind, int Amount)
{
    public static QuestAction Experience(int amount) => new("experience", amount);
}

public record Player(Entity Entity);
public record Entity(Inventory Inventory);
public record ItemType(int Id);
public class Inventory { public Dictionary<int, int> Held = []; public int Count(int itemId) => Held.GetValueOrDefault(itemId); }

public static class Items
{
    public static Dictionary<string, ItemType> Catalogue = [];
    public static ItemType Lookup(string name) => Catalogue.GetValueOrDefault(name);
    public static Inventory Read(Entity entity) => entity.Inventory;
}

public enum EventPriority { Normal }
public class SubscribeAttribute(EventPriority priority) : Attribute { public EventPriority Priority => priority; }
public record QuestStateChangedEvent(QuestDefinition Quest, string State) { public override string ToString() => $"{Quest.Id} {State}"; }
public static class Log { public static void Info(string message) => Console.WriteLine(message); }
