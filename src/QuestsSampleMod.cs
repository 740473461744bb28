using Kiln;

namespace QuestsSample;

/// <summary>
/// A quest that counts carried logs and pays out in experience once enough are held.
/// </summary>
public sealed class QuestsSampleMod : Mod
{
    public override void OnLoad()
    {
        // Offered only once the ember_errand quest is done.
        Quests.Define(new QuestDefinition
        {
            Id = "warden_tally",
            Name = UiText.Of(("en", "The Warden's Tally"), ("de", "Die Zählung des Wächters")),
            Giver = "warden",
            Source = "Grassland",

            Requires = [QuestCondition.Quest("ember_errand", "done")],

            Steps =
            [
                new QuestStep
                {
                    Id = "tally",
                    Text = UiText.Of(("en", "Carry ten logs at once"), ("de", "Trage zehn Stämme auf einmal")),
                    Objectives = [new QuestObjective
                    {
                        // Progress is the live log count, so dropping logs lowers it again; all
                        // ten must be held at the same time.
                        Kind = QuestObjectiveKind.Consume,
                        Count = 10,
                        Progress = c => LogsOf(c.Player),
                    }],
                },
            ],
            Rewards = [QuestAction.Experience(50)],
        });
    }

    /// <summary>Reads the player's live inventory — no record is kept, so what
    /// the player is carrying right now is the quest progress.</summary>
    private static int LogsOf(Player? p) =>
        p == null ? 0 : Items.Read(p.Entity)?.Count(Items.Lookup("Material_T1_Wood_Logs")?.Id ?? default) ?? 0;

    [Subscribe(EventPriority.Normal)]
    void OnState(QuestStateChangedEvent e)
    {
        // Only quests defined by this mod are logged; state changes of other mods' quests arrive
        // here too.
        if (e.Quest.ModId != Context.Info.Id) return;
        Log.Info($"quests-sample: {e}");
    }
}
