// Stand-in for the game: loads the mod, gives it a player holding logs, reports done quests.
using System.Reflection;
using Kiln;
using QuestsSample;

Items.Catalogue["Material_T1_Wood_Logs"] = new(1);
var mod = new QuestsSampleMod { Context = new(new("quests-sample")) };
mod.OnLoad();
var player = args.Length == 0 ? null : new Player(new(new() { Held = { [1] = int.Parse(args[0]) } }));
foreach (var quest in QuestRegistry.Defined)
{
    var objective = quest.Steps[0].Objectives[0];
    var progress = objective.Progress(new(player));
    Console.WriteLine($"{quest.Id}: {progress}/{objective.Count}");
    if (progress < objective.Count) continue;
    foreach (var method in mod.GetType().GetRuntimeMethods())
        if (method.IsDefined(typeof(SubscribeAttribute))) method.Invoke(mod, [new QuestStateChangedEvent(quest, "done")]);
}
